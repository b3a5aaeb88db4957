using System;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace Welrevia.Utility.Exceptions
{
    /// <summary>
    /// Exception which indicates an assertion against a value.
    /// </summary>
    [Serializable]
    public class WelreviaAssertException : WelreviaException, ISerializable
    {
        #region Construction and Destruction
        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaAssertException"/> class.
        /// </summary>
        public WelreviaAssertException()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaAssertException"/> class.
        /// </summary>
        protected WelreviaAssertException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaAssertException"/> class.
        /// </summary>        
        /// <param name="message">The message.</param>
        public WelreviaAssertException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaAssertException"/> class.
        /// </summary>        
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public WelreviaAssertException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
        #endregion

    }
}

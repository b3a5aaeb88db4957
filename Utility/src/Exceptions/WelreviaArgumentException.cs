using System;
using System.Runtime.Serialization;

namespace Welrevia.Utility.Exceptions
{
    /// <summary>
    /// Exception which indicates that an argument is not valid.
    /// </summary>
    [Serializable]
    public class WelreviaArgumentException : WelreviaException
    {
        #region Constructors / destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaArgumentException"/> class.
        /// </summary>
        public WelreviaArgumentException() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaArgumentException"/> class.
        /// </summary>
        protected WelreviaArgumentException(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext)
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaArgumentException"/> class.
        /// </summary>
        public WelreviaArgumentException(string message) : base(message)
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaArgumentException"/> class.
        /// </summary>
        public WelreviaArgumentException(string message, Exception innerException) : base(message, innerException)
        {}

        #endregion
    }
}

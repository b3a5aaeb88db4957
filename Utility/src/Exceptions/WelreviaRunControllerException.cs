using System;
using System.Runtime.Serialization;

namespace Welrevia.Utility.Exceptions
{
    /// <summary>
    /// Exception which indicates that the run controller (the instrument) reports an error.
    /// </summary>
    [Serializable]
    public class WelreviaRunControllerException : WelreviaException
    {
        #region Constructors / destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaRunControllerException"/> class.
        /// </summary>
        public WelreviaRunControllerException() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaRunControllerException"/> class.
        /// </summary>
        protected WelreviaRunControllerException(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext)
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaRunControllerException"/> class.
        /// </summary>
        public WelreviaRunControllerException(string message) : base(message)
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaRunControllerException"/> class.
        /// </summary>
        public WelreviaRunControllerException(string message, Exception innerException) : base(message, innerException)
        {}

        #endregion
    }
}

using System;
using System.Runtime.Serialization;

namespace Welrevia.Utility.Exceptions
{
    /// <summary>
    /// Exception which indicates that the file service fails.
    /// </summary>
    [Serializable]
    public class WelreviaFileServiceException : WelreviaException
    {
        #region Constructors / destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaFileServiceException"/> class.
        /// </summary>
        public WelreviaFileServiceException() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaFileServiceException"/> class.
        /// </summary>
        protected WelreviaFileServiceException(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext)
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaFileServiceException"/> class.
        /// </summary>
        public WelreviaFileServiceException(string message) : base(message)
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaFileServiceException"/> class.
        /// </summary>
        public WelreviaFileServiceException(string message, Exception innerException) : base(message, innerException)
        {}

        #endregion
    }
}

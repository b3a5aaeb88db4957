using System;
using System.Runtime.Serialization;

namespace Welrevia.Utility.Exceptions
{
    /// <summary>
    /// A base class for all exceptions which are caused by a user. This means it is an error which is not caused by a programming failure, 
    /// but rather an error on user-side, for example an application is shut down while saving a file.
    /// </summary>
    [Serializable]
    public class WelreviaUserException : WelreviaException
    {
        #region Constructors / destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaUserException"/> class.
        /// </summary>
        public WelreviaUserException() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaUserException"/> class.
        /// </summary>
        protected WelreviaUserException(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext)
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaUserException"/> class.
        /// </summary>
        public WelreviaUserException(string message) : base(message) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaUserException"/> class.
        /// </summary>
        public WelreviaUserException(string message, Exception innerException) : base(message, innerException)
        {}

        #endregion
    }
}

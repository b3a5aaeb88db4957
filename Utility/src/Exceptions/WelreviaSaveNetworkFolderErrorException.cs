using System;
using System.Runtime.Serialization;

namespace Welrevia.Utility.Exceptions
{
    /// <summary>
    /// Indicates that the save operation into the network folder is not successful.
    /// </summary>
    [Serializable]
    public class WelreviaSaveNetworkFolderErrorException : WelreviaUserException
    {
        #region Constructors / destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaSaveNetworkFolderErrorException"/> class.
        /// </summary>
        public WelreviaSaveNetworkFolderErrorException() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaSaveNetworkFolderErrorException"/> class.
        /// </summary>
        protected WelreviaSaveNetworkFolderErrorException(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext)
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaSaveNetworkFolderErrorException"/> class.
        /// </summary>
        public WelreviaSaveNetworkFolderErrorException(string message) : base(message) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaSaveNetworkFolderErrorException"/> class.
        /// </summary>
        public WelreviaSaveNetworkFolderErrorException(string message, Exception innerException)
            : base(message, innerException) {
        }

        #endregion
    }
}

using System;
using System.Runtime.Serialization;

namespace Welrevia.Utility.Exceptions
{
    /// <summary>
    /// Exception which indicates that the analysis service fails.
    /// </summary>
    [Serializable]
    public class WelreviaAnalysisServiceException : WelreviaException
    {
        #region Constructors / destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaAnalysisServiceException"/> class.
        /// </summary>
        public WelreviaAnalysisServiceException() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaAnalysisServiceException"/> class.
        /// </summary>
        protected WelreviaAnalysisServiceException(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext)
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaAnalysisServiceException"/> class.
        /// </summary>
        public WelreviaAnalysisServiceException(string message) : base(message)
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaAnalysisServiceException"/> class.
        /// </summary>
        public WelreviaAnalysisServiceException(string message, Exception innerException) : base(message, innerException)
        {}

        #endregion
    }
}

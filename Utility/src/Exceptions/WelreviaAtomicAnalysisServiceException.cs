using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Welrevia.Utility.Exceptions
{
    /// <summary>
    /// Handles all exceptions thrown by the AtomicAnalysisServiceInstance
    /// </summary>
    [Serializable]
    public class WelreviaAtomicAnalysisServiceException : WelreviaUserException
    {
        /// <summary>
        /// Base Class constructor.
        /// </summary>
        public WelreviaAtomicAnalysisServiceException()
            : base()
        {
        }


        /// <summary>
        /// Base Class constructor for deserializing purposes.
        /// </summary>
        /// <param name="info">System serialization info.</param>
        /// <param name="context">System streaming context.</param>
        protected WelreviaAtomicAnalysisServiceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }


        /// <summary>
        /// Welrevia base class constructor.
        /// </summary>
        /// <param name="message">message within the exception</param>
        public WelreviaAtomicAnalysisServiceException(string message)
            : base(message)
        {
        }


        /// <summary>
        /// Base Class constructor.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">The inner exception.</param>
        public WelreviaAtomicAnalysisServiceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}

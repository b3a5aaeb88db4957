/*
 * An exception type with no state of its own; each constructor hands its arguments unchanged to
 * the WelreviaUserException base, so callers can catch it by type alone.
 */
using System;
using System.Runtime.Serialization;

namespace Welrevia.Utility.Exceptions
{
    [Serializable]
    public class WelreviaCalibrationServiceException : WelreviaUserException
    {
        public WelreviaCalibrationServiceException()
        { 
        }

        /// <summary>
        /// Used when a serialized instance is rebuilt; being protected, only the runtime and
        /// subclasses call it.
        /// </summary>
        protected WelreviaCalibrationServiceException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext) { }

        public WelreviaCalibrationServiceException(string message)
            : base(message) { }

        public WelreviaCalibrationServiceException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}

/*
 * Defines an exception type derived from WelreviaUserException whose constructors forward message,
 * inner exception or serialized state to the base. Each one then calls LicenseManager.Validate for
 * this type, which throws LicenseException if no license is granted.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Welrevia.Utility.Exceptions
{
    [Serializable]
    [LicenseProvider(typeof (Welrevia.Utility.Licensing.InternalLicenseProvider))]
    public class WelreviaQCServiceException :
        WelreviaUserException
    {
        public WelreviaQCServiceException()
            : base()
        {
            LicenseManager.Validate(typeof(WelreviaQCServiceException));
        }

        protected WelreviaQCServiceException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
            LicenseManager.Validate(typeof(WelreviaQCServiceException));
        }

        public WelreviaQCServiceException(string message)
            : base(message)
        {
            LicenseManager.Validate(typeof(WelreviaQCServiceException));
        }

        /// <summary>
        /// The inner exception is handed to the base before validation, so a failed check throws
        /// LicenseException instead of this exception.
        /// </summary>
        public WelreviaQCServiceException(string message, Exception innerException)
            : base(message, innerException)
        {
            LicenseManager.Validate(typeof(WelreviaQCServiceException));
        }
    }
}

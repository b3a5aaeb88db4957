/*
 * Defines an exception type derived from WelreviaUserException. All four constructors call the
 * matching base constructor and then validate a license for this type. LicenseManager throws
 * LicenseException when the provider grants none.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Welrevia.Utility.Exceptions
{
    [Serializable]
    [LicenseProvider(typeof (Welrevia.Utility.Licensing.InternalLicenseProvider))]
    public class WelreviaResultErrorException :
        WelreviaUserException
    {
        public WelreviaResultErrorException()
            : base()
        {
            LicenseManager.Validate(typeof(WelreviaResultErrorException));
        }

        /// <summary>
        /// Deserialization path: the license is checked again whenever a serialized instance is
        /// rebuilt.
        /// </summary>
        protected WelreviaResultErrorException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
            LicenseManager.Validate(typeof(WelreviaResultErrorException));
        }

        public WelreviaResultErrorException(string message)
            : base(message)
        {
            LicenseManager.Validate(typeof(WelreviaResultErrorException));
        }

        public WelreviaResultErrorException(string message, Exception innerException)
            : base(message, innerException)
        {
            LicenseManager.Validate(typeof(WelreviaResultErrorException));
        }
    }
}

/*
 * Defines an exception type derived from WelreviaUserException. Each of its four constructors
 * forwards to the base constructor and then validates a license for this type through
 * LicenseManager, which throws LicenseException on refusal.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Welrevia.Utility.Exceptions
{
    [Serializable]
    [LicenseProvider(typeof (Welrevia.Utility.Licensing.InternalLicenseProvider))]
    public class WelreviaPrintException :
        WelreviaUserException
    {
        public WelreviaPrintException()
            : base()
        {
            LicenseManager.Validate(typeof(WelreviaPrintException));
        }

        /// <summary>
        /// Used when the exception is deserialized; the same license check applies here as in the
        /// public constructors.
        /// </summary>
        protected WelreviaPrintException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
            LicenseManager.Validate(typeof(WelreviaPrintException));
        }

        public WelreviaPrintException(string message)
            : base(message)
        {
            LicenseManager.Validate(typeof(WelreviaPrintException));
        }

        public WelreviaPrintException(string message, Exception innerException)
            : base(message, innerException)
        {
            LicenseManager.Validate(typeof(WelreviaPrintException));
        }
    }
}

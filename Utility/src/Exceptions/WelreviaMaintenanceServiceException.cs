/*
 * Defines an exception type derived from WelreviaUserException. Each of its four constructors
 * first runs the matching base constructor and then calls LicenseManager.Validate for this type,
 * which throws LicenseException when the attribute's provider grants no license.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Welrevia.Utility.Exceptions
{
    [Serializable]
    [LicenseProvider(typeof (Welrevia.Utility.Licensing.InternalLicenseProvider))]
    public class WelreviaMaintenanceServiceException :
        WelreviaUserException
    {
        public WelreviaMaintenanceServiceException()
            : base()
        {
            LicenseManager.Validate(typeof(WelreviaMaintenanceServiceException));
        }

        /// <summary>
        /// Protected so that only deserialization and subclasses reach it; the license check runs
        /// after the base has read the serialized state.
        /// </summary>
        protected WelreviaMaintenanceServiceException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
            LicenseManager.Validate(typeof(WelreviaMaintenanceServiceException));
        }

        public WelreviaMaintenanceServiceException(string message)
            : base(message)
        {
            LicenseManager.Validate(typeof(WelreviaMaintenanceServiceException));
        }

        public WelreviaMaintenanceServiceException(string message, Exception innerException)
            : base(message, innerException)
        {
            LicenseManager.Validate(typeof(WelreviaMaintenanceServiceException));
        }
    }
}

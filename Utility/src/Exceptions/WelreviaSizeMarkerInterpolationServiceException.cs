/*
 * An exception type derived from WelreviaUserException whose four constructors each pass their
 * arguments to the matching base constructor and then run a license check on this type.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Welrevia.Utility.Exceptions
{
    /// <summary>
    /// The Serializable attribute and the protected serialization constructor together let
    /// instances be rebuilt from serialized data.
    /// </summary>
    [Serializable]
    [LicenseProvider(typeof (Welrevia.Utility.Licensing.InternalLicenseProvider))]
    public class WelreviaSizeMarkerInterpolationServiceException :
        WelreviaUserException
    {
        public WelreviaSizeMarkerInterpolationServiceException()
            : base()
        {
            // LicenseManager.Validate throws LicenseException when the provider named in the class
            // attribute grants no license, so construction fails after the base constructor has
            // run.
            LicenseManager.Validate(typeof(WelreviaSizeMarkerInterpolationServiceException));
        }

        protected WelreviaSizeMarkerInterpolationServiceException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
            // Deserialized instances go through the same license check as newly created ones.
            LicenseManager.Validate(typeof(WelreviaSizeMarkerInterpolationServiceException));
        }

        public WelreviaSizeMarkerInterpolationServiceException(string message)
            : base(message)
        {
            LicenseManager.Validate(typeof(WelreviaSizeMarkerInterpolationServiceException));
        }

        public WelreviaSizeMarkerInterpolationServiceException(string message, Exception innerException)
            : base(message, innerException)
        {
            LicenseManager.Validate(typeof(WelreviaSizeMarkerInterpolationServiceException));
        }
    }
}

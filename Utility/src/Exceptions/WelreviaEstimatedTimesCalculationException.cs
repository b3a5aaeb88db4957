/*
 * Defines an exception type, derived from WelreviaException, whose four constructors each pass
 * their arguments to the base constructor and then run a license check. LicenseManager.Validate
 * asks the provider named in the LicenseProvider attribute for a license, and throws
 * LicenseException if it grants none, so building this exception can itself throw.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Welrevia.Utility.Exceptions
{
    [Serializable]
    [LicenseProvider(typeof (Welrevia.Utility.Licensing.InternalLicenseProvider))]
    public class WelreviaEstimatedTimesCalculationException :
        WelreviaException
    {
        public WelreviaEstimatedTimesCalculationException()
            : base()
        {
            LicenseManager.Validate(typeof(WelreviaEstimatedTimesCalculationException));
        }

        /// <summary>
        /// Serialization constructor: the formatter calls it when deserializing, so the license
        /// check also runs on that path, after the base has restored its state.
        /// </summary>
        protected WelreviaEstimatedTimesCalculationException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
            LicenseManager.Validate(typeof(WelreviaEstimatedTimesCalculationException));
        }

        public WelreviaEstimatedTimesCalculationException(string message)
            : base(message)
        {
            LicenseManager.Validate(typeof(WelreviaEstimatedTimesCalculationException));
        }

        public WelreviaEstimatedTimesCalculationException(string message, Exception innerException)
            : base(message, innerException)
        {
            LicenseManager.Validate(typeof(WelreviaEstimatedTimesCalculationException));
        }
    }
}

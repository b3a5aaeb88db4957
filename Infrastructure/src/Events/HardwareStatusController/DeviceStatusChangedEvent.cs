using System.ComponentModel;
using Welrevia.Utility;
using WelreVia.Shared.Exceptions;

namespace Welrevia.Infrastructure.Events.HardwareStatusController
{
    /// <summary>
    /// This event is fired when the status of the device has changed.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class DeviceStatusChangedEvent : WelreviaEventBase<EmptyEventArgument>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceStatusChangedEvent"/> class.
        /// </summary>
        public DeviceStatusChangedEvent()
            : base()
        {
            // The base constructor has already run at this point; only then can Validate throw a
            // LicenseException and stop construction.
            LicenseManager.Validate(typeof(DeviceStatusChangedEvent));

            LicenseChecks.DoPropertyChecks();
        }
    }
}

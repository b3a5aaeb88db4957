using System.ComponentModel;
using Welrevia.Utility;
using WelreVia.Shared.Exceptions;

namespace Welrevia.Infrastructure.Events.HardwareStatusController
{
    /// <summary>
    /// This event is fired when connecting to the device has finished.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class ConnectToDeviceFinishedEvent : WelreviaEventBase<EmptyEventArgument>
    {
        public ConnectToDeviceFinishedEvent()
        {
            // Validate throws a LicenseException when unlicensed, so DoPropertyChecks only runs
            // after a license was granted.
            LicenseManager.Validate(typeof(ConnectToDeviceFinishedEvent));

            LicenseChecks.DoPropertyChecks();
        }
    }
}

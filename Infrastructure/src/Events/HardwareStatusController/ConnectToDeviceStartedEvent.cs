/*
 * Event with no payload that signals that connecting to a device has started. Its constructor
 * validates this type's license and throws if the license is refused.
 */
using System.ComponentModel;
using Welrevia.Utility;

namespace Welrevia.Infrastructure.Events.HardwareStatusController
{    
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class ConnectToDeviceStartedEvent: WelreviaEventBase<EmptyEventArgument>
    {
        // Nothing to add, nothing to change - just a placeholder.
        public ConnectToDeviceStartedEvent():base()
        {
            System.ComponentModel.LicenseManager.Validate(typeof(ConnectToDeviceStartedEvent));


        }
    }
}

/*
 * Event with no payload that signals the end of cartridge latching. Construction throws a
 * LicenseException when this type is not licensed.
 */
using System.ComponentModel;
using Welrevia.Utility;

namespace Welrevia.Infrastructure.Events.Maintenance
{    
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class LatchCartridgeEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
        public LatchCartridgeEndEvent()
            : base()
        {
            System.ComponentModel.LicenseManager.Validate(typeof (LatchCartridgeEndEvent));


        }
    }
}

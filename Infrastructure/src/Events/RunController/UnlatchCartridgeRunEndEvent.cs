/*
 * Event with no payload that is raised as the UnlatchCartridge run ends. The constructor throws a
 * LicenseException if this type's license is refused.
 */
using System.ComponentModel;
using Welrevia.Utility;

namespace Welrevia.Infrastructure.Events.RunController
{    
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class UnlatchCartridgeRunEndEvent : WelreviaEventBase<EmptyEventArgument>
    { 
        public UnlatchCartridgeRunEndEvent():base()
        {
            System.ComponentModel.LicenseManager.Validate(typeof (UnlatchCartridgeRunEndEvent));


        }
    }
}

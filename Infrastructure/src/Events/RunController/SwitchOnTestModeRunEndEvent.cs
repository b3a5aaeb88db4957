using System.ComponentModel;
using Welrevia.Utility;
using WelreVia.Shared.Exceptions;

namespace Welrevia.Infrastructure.Events.RunController
{
    /// <summary>
    /// This event is fired when a button was set to the selected mode.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class SwitchOnTestModeRunEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
        public SwitchOnTestModeRunEndEvent()
        {
            // A LicenseException from Validate aborts construction, so DoPropertyChecks only runs
            // for a licensed type.
            LicenseManager.Validate(typeof(SwitchOnTestModeRunEndEvent));

            LicenseChecks.DoPropertyChecks();
        }
    }
}

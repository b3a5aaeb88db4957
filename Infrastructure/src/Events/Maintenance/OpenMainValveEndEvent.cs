using WelreVia.Shared.Exceptions;
using Welrevia.Utility;
using System.ComponentModel;


namespace Welrevia.Infrastructure.Events.Maintenance
{
    /// <summary>
    /// This event is fired when the open main valve system operation is finished.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class OpenMainValveEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
        public OpenMainValveEndEvent()
        {
            // A LicenseException from Validate aborts construction, so DoPropertyChecks only runs
            // for a licensed type.
            LicenseManager.Validate(typeof(OpenMainValveEndEvent));

            LicenseChecks.DoPropertyChecks();
        }
    }
}

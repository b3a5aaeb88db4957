using WelreVia.Shared.Exceptions;
using Welrevia.Utility;
using System.ComponentModel;

namespace Welrevia.Infrastructure.Events.Maintenance
{
    /// <summary>
    /// This event is fired when the system purge system operation is finished.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class LongPurgeEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
        public LongPurgeEndEvent()
        {
            // A LicenseException from Validate aborts construction, so DoPropertyChecks never runs
            // without a license.
            LicenseManager.Validate(typeof(LongPurgeEndEvent));

            LicenseChecks.DoPropertyChecks();
        }
    }
}

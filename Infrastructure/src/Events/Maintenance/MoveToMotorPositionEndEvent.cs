using System.ComponentModel;
using Welrevia.Utility;
using WelreVia.Shared.Exceptions;

namespace Welrevia.Infrastructure.Events.Maintenance
{
    /// <summary>
    /// This event is fired when the move to motor position system operation is finished.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class MoveToMotorPositionEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
        public MoveToMotorPositionEndEvent()
        {
            // Validate throws a LicenseException when unlicensed, so DoPropertyChecks only runs
            // after a license was granted.
            LicenseManager.Validate(typeof(MoveToMotorPositionEndEvent));

            LicenseChecks.DoPropertyChecks();
        }
    }
}

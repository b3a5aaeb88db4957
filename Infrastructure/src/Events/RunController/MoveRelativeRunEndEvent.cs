/*
 * Defines an event type with no payload, using EmptyEventArgument; each construction first
 * validates the license through LicenseManager, which throws on failure.
 */
using System.ComponentModel;
using Welrevia.Utility;

namespace Welrevia.Infrastructure.Events.RunController
{
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class MoveRelativeRunEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
        public MoveRelativeRunEndEvent()
        {
            LicenseManager.Validate( typeof(MoveRelativeRunEndEvent));
        }
    }
}

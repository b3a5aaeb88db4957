using System.ComponentModel;
using Welrevia.Utility;

namespace Welrevia.Infrastructure.Events.RunController
{
    [LicenseProvider(typeof(NodeLockProvider))]
    public class MoveRelativeRunEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
        public MoveRelativeRunEndEvent()
        {
            LicenseManager.Validate( typeof(MoveRelativeRunEndEvent));
        }
    }
}

using System.ComponentModel;
using Welrevia.ObjectModel.Models.Utilities.RunControllerEventData;

namespace Welrevia.Infrastructure.Events.RunController
{
    [LicenseProvider(typeof(NodeLockProvider))]
    public class InstrumentIdEvent : WelreviaEventBase<InstrumentIdEventArgument>
    {
        public InstrumentIdEvent()
        {
            LicenseManager.Validate(typeof(InstrumentIdEvent));
        }
    }
}

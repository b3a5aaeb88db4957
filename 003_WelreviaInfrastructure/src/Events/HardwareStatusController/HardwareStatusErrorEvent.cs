using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Welrevia.ObjectModel.Models.Utilities;

namespace Welrevia.Infrastructure.Events.HardwareStatusController
{
    public class HardwareStatusErrorEvent : WelreviaEventBase<HardwareStatusControllerEventData.HardwareStatusErrorEventArgument>
    {
    }
}

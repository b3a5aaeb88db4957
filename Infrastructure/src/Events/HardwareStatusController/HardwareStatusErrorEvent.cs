/*
 * Declares a WelreviaEventBase event whose argument is HardwareStatusErrorEventArgument from the
 * hardware status controller event data, so subscribers receive that argument type.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Welrevia.ObjectModel.Models.Utilities;
using HardwareStatusControllerEventData = Welrevia.ObjectModel.Models.Utilities.HardwareStatusControllerEventData;

namespace Welrevia.Infrastructure.Events.HardwareStatusController
{
    public class HardwareStatusErrorEvent : WelreviaEventBase<HardwareStatusControllerEventData.HardwareStatusErrorEventArgument>
    {
    }
}

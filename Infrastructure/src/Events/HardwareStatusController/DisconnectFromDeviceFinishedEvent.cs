using Welrevia.Infrastructure.Mvvm;
using Welrevia.Utility;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Welrevia.Infrastructure.Events.HardwareStatusController
{
    /// <summary>
    /// The event which is fired when the disconnection from the instrument has been completed.
    /// </summary>
    public class DisconnectFromDeviceFinishedEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

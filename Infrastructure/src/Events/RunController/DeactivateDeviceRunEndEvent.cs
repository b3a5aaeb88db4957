using Welrevia.Infrastructure.Mvvm;
using Welrevia.Utility;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Welrevia.Infrastructure.Events.RunController
{
    /// <summary>
    /// Deactivate Device Run End Event
    /// </summary>
    public class DeactivateDeviceRunEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

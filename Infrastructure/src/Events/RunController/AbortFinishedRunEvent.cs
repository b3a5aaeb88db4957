using Microsoft.Practices.Composite.Presentation.Events;
using Welrevia.Utility;

namespace Welrevia.Infrastructure.Events.RunController
{
    /// <summary>
    /// Event is raised, as soon as the run is abort from run controller. This event
    /// had been raised by the rc adapter.
    /// </summary>
    public class AbortFinishedRunEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

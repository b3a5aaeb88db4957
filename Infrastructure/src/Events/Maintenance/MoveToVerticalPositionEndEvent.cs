using Microsoft.Practices.Composite.Presentation.Events;
using Welrevia.Utility;

namespace Welrevia.Infrastructure.Events.Maintenance
{
    /// <summary>
    /// Event is raised by the maintenance, when the vertical position 
    /// of the rc stage has finished.
    /// </summary>
    public class MoveToVerticalPositionEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

using Microsoft.Practices.Composite.Presentation.Events;
using Welrevia.Utility;

namespace Welrevia.Infrastructure.Events.Maintenance
{
    /// <summary>
    /// Event is raised by the maintenance, when the motor move has finished.
    /// </summary>
    public class MoveMotorStepEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

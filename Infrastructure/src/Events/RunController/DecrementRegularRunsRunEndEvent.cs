using Microsoft.Practices.Composite.Presentation.Events;
using Welrevia.Utility;

namespace Welrevia.Infrastructure.Events.RunController
{
    /// <summary>
    /// Event is raised, when the decrementation of the remaining regular
    /// runs ist over. This event had been raised by the rc adapter.
    /// </summary>
    public class DecrementRegularRunsRunEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

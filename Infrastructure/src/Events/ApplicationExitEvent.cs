using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Welrevia.Utility;

namespace Welrevia.Infrastructure.Events
{
    /// <summary>
    /// composite event for notifying application should end
    /// </summary>
    public class ApplicationExitEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

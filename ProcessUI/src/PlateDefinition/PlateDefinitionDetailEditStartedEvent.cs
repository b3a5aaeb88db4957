using Microsoft.Practices.Composite.Presentation.Events;
using Welrevia.Infrastructure.Events;
using Welrevia.Utility;

namespace Welrevia.ProcessUI.PlateDefinition
{
    /// <summary>
    /// Event used to notify all components in the core architecture that the PlateDefinitionDetailEdit system
    /// should start with the specified arguments.
    /// </summary>
    public class PlateDefinitionDetailEditStartedEvent : WelreviaEventBase<PlateDefinitionDetailEditStartedEventArgument>
    {
    }
}

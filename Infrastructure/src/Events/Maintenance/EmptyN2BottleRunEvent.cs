using Microsoft.Practices.Composite.Presentation.Events;
using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;

namespace Welrevia.Infrastructure.Events.Maintenance
{
    /// <summary>
    /// Event is raised by the maintenance business unit as soon as the
    /// "Empty Nitrogen Bottle command" is started, to indicate that the
    /// status of the bottle should be updated to 'NotEmpty'.
    /// </summary>
    public class EmptyN2BottleRunEvent : WelreviaEventBase<EmptyN2BottleRunEventArgument>
    {
    }
}

using Microsoft.Practices.Composite.Presentation.Events;
using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;

namespace Welrevia.Infrastructure.Events.Maintenance
{
    /// <summary>
    /// Event is raised by the maintenance business unit as soon as the
    /// "pressure fallback test" is started, to indicate that the
    /// the instrument goes into "Ready" state
    /// </summary>
    public class PressureFallbackTestStartEvent : WelreviaEventBase<PressureFallbackTestStartEventArgument>
    {
    }
}

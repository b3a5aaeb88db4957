using Welrevia.ObjectModel.Models.Utilities;

namespace Welrevia.Infrastructure.Events.Maintenance
{
    public class MovementCheckEndEvent : WelreviaEventBase<MaintenanceEventData.SystemTestEventArgument>
    {
        
    }
}

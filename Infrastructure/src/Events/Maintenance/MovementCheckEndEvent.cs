/*
 * Declares a WelreviaEventBase event whose argument is MaintenanceEventData's
 * SystemTestEventArgument.
 */
using Welrevia.ObjectModel.Models.Utilities;
using MaintenanceEventData = Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;

namespace Welrevia.Infrastructure.Events.Maintenance
{
    public class MovementCheckEndEvent : WelreviaEventBase<MaintenanceEventData.SystemTestEventArgument>
    {
        
    }
}

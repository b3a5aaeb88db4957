namespace Welrevia.Infrastructure.Events.Maintenance
{
    using ObjectModel.Models.Utilities.MaintenanceEventData;

    /// <summary>
    /// The event indicates the result of a movement check
    /// </summary>
    public class MovementCheckResultEvent : WelreviaEventBase<MovementCheckResultEventArgument>
    {
    }
}

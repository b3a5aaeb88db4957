namespace Welrevia.Infrastructure.Events.Maintenance
{
    using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;

    /// <summary>
    /// Event for indicating when each move direction checking move events.
    /// </summary>
    public class MovementCheckPositionEvent : WelreviaEventBase<MovementCheckPositionEventArgument>
    {
    }
}

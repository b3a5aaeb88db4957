namespace Welrevia.Infrastructure.Events.Maintenance
{
    using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;

    /// <summary>
    /// Event namespace for pressure test failure.
    /// </summary>
    public class PressureTestFailureEvent : WelreviaEventBase<PressureTestEventArgument>
    {
    }
}

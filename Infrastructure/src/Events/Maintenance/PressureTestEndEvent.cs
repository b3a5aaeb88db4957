namespace Welrevia.Infrastructure.Events.Maintenance
{
    using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;

    /// <summary>
    /// Published when the pressure test has ended, with its result.
    /// </summary>
    public class PressureTestEndEvent : WelreviaEventBase<PressureTestEventArgument>
    {
    }
}

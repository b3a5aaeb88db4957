namespace Welrevia.Infrastructure.Events.Maintenance
{
    using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;

    /// <summary>
    /// Published when the detector test has ended, with its result.
    /// </summary>
    public class DetectorTestEndEvent : WelreviaEventBase<DetectorTestEndEventArgument>
    {
    }
}

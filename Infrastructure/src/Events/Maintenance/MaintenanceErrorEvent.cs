namespace Welrevia.Infrastructure.Events.Maintenance
{
    using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;

    /// <summary>
    /// Published when a maintenance action has failed.
    /// </summary>
    public class MaintenanceErrorEvent : WelreviaEventBase<MaintenanceErrorEventArgument>
    {
    }
}

namespace Welrevia.Infrastructure.Events.HardwareStatusController
{
    using Welrevia.ObjectModel.Models.Utilities.HardwareStatusControllerEventData;

    /// <summary>
    /// Published when the instrument has become available or unavailable.
    /// </summary>
    public class DeviceAvailableEvent : WelreviaEventBase<DeviceAvailableEventArgument>
    {
    }
}

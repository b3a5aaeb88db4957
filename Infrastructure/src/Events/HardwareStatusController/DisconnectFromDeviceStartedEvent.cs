namespace Welrevia.Infrastructure.Events.HardwareStatusController
{
    using Welrevia.Utility;

    /// <summary>
    /// Published when the disconnection from the instrument has started.
    /// </summary>
    public class DisconnectFromDeviceStartedEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

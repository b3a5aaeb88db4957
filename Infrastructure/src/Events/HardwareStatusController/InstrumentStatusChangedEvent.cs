namespace Welrevia.Infrastructure.Events.HardwareStatusController
{
    using Welrevia.ObjectModel.Models.Utilities.HardwareStatusControllerEventData;

    /// <summary>
    /// Event namespace for instrument current flow status change.
    /// </summary>
    public class InstrumentStatusChangedEvent : WelreviaEventBase<InstrumentStatusChangedEventArgument>
    {
    }
}

namespace Welrevia.Infrastructure.Events.Process
{
    using ObjectModel.Models.Utilities.ProcessEventData;

    /// <summary>
    /// The event indicates that a run has been started
    /// </summary>
    public class RunStartedEvent : WelreviaEventBase<RunStartedEventArgument>
    {
    }
}

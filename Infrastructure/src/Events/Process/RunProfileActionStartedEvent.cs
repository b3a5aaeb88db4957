namespace Welrevia.Infrastructure.Events.Process
{
    using Welrevia.ObjectModel.Models.Utilities.ProcessEventData;

    /// <summary>
    /// Published when an action of the run profile has started.
    /// </summary>
    public class RunProfileActionStartedEvent : WelreviaEventBase<RunProfileActionStartedEventArgument>
    {
    }
}

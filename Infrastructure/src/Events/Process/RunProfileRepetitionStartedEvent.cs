namespace Welrevia.Infrastructure.Events.Process
{
    using Welrevia.ObjectModel.Models.Utilities.ProcessEventData;

    /// <summary>
    /// Published when a repetition of the run profile has started.
    /// </summary>
    public class RunProfileRepetitionStartedEvent : WelreviaEventBase<RunProfileRepetitionStartedEventArgument>
    {
    }
}

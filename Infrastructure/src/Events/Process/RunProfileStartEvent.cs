namespace Welrevia.Infrastructure.Events.Process
{
    using Welrevia.ObjectModel.Models.Utilities.ProcessEventData;

    /// <summary>
    /// Published when the run profile has started.
    /// </summary>
    public class RunProfileStartEvent : WelreviaEventBase<RunProfileStartEventArgument>
    {
    }
}

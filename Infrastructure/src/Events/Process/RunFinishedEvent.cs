namespace Welrevia.Infrastructure.Events.Process
{
    using Welrevia.Utility;

    /// <summary>
    /// Published when a run of the process has finished.
    /// </summary>
    public class RunFinishedEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

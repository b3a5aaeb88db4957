namespace Welrevia.Infrastructure.Events.Maintenance
{
    using Welrevia.Utility;

    /// <summary>
    /// Published when the instrument has aborted the execution of a maintenance action.
    /// </summary>
    public class AbortExecutionEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

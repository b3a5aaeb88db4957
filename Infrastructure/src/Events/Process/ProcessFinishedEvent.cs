namespace Welrevia.Infrastructure.Events.Process
{
    using Welrevia.ObjectModel.Models.Utilities.ProcessEventData;

    /// <summary>
    /// Published when the process has finished.
    /// </summary>
    public class ProcessFinishedEvent : WelreviaEventBase<ProcessFinishedEventArgument>
    {
    }
}

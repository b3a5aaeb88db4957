namespace Welrevia.Infrastructure.Events.Process
{
    using Welrevia.ObjectModel.Models.Utilities.ProcessEventData;

    /// <summary>
    /// Published when the process has stopped with an error.
    /// </summary>
    public class ProcessErrorEvent : WelreviaEventBase<ProcessErrorEventArgument>
    {
    }
}

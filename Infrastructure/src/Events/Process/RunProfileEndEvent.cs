namespace Welrevia.Infrastructure.Events.Process
{
    using Utility;

    /// <summary>
    /// The event indicates that a profile run has been finished
    /// </summary>
    public class RunProfileEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

namespace Welrevia.Infrastructure.Events
{
    using Welrevia.Utility;

    /// <summary>
    /// Published when a user session has ended.
    /// </summary>
    public class SessionFinishedEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

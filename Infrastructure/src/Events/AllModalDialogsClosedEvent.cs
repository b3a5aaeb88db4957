namespace Welrevia.Infrastructure.Events
{
    using Welrevia.Utility;

    /// <summary>
    /// Signals that all modal dialog closed.
    /// </summary>
    public class AllModalDialogsClosedEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

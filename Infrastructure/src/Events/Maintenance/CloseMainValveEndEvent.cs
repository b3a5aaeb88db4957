namespace Welrevia.Infrastructure.Events.Maintenance
{
    using Welrevia.Utility;

    /// <summary>
    /// Event namespace for close main valve finished event.
    /// </summary>
    public class CloseMainValveEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

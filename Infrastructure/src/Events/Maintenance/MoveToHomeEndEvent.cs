namespace Welrevia.Infrastructure.Events.Maintenance
{
    using Welrevia.Utility;

    /// <summary>
    /// Published when the motors have reached their home position.
    /// </summary>
    public class MoveToHomeEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

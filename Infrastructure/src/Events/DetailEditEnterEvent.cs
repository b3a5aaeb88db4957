namespace Welrevia.Infrastructure.Events
{
    /// <summary>
    /// Signals clients that enter to detail edit.
    /// </summary>
    public class DetailEditEnterEvent : WelreviaEventBase<DetailEditEventArgument>
    {
    }
}

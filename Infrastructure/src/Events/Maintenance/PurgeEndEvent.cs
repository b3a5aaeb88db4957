namespace Welrevia.Infrastructure.Events.Maintenance
{
    using Welrevia.Utility;

    /// <summary>
    /// Published when the purge has ended.
    /// </summary>
    public class PurgeEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

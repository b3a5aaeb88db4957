namespace Welrevia.Infrastructure.Events.Maintenance
{
    using Welrevia.Utility;

    /// <summary>
    /// Published when the purge valve has been opened.
    /// </summary>
    public class OpenPurgeValveEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

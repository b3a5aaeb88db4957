namespace Welrevia.Infrastructure.Events
{
    using Welrevia.Utility;

    /// <summary>
    /// Published when the system settings have been saved.
    /// </summary>
    public class SettingsChangedEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

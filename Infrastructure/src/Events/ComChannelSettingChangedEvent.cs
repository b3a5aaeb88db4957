namespace Welrevia.Infrastructure.Events
{
    using Welrevia.Utility;

    /// <summary>
    /// Published when the communication channel of the instrument has been changed in the settings.
    /// </summary>
    public class ComChannelSettingChangedEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

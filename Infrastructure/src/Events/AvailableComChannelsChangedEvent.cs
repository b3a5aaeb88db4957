namespace Welrevia.Infrastructure.Events
{
    using Welrevia.Utility;

    /// <summary>
    /// Published when the communication channels available for the instrument have changed.
    /// </summary>
    public class AvailableComChannelsChangedEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

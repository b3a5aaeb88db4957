using Microsoft.Practices.Composite.Presentation.Events;
using Welrevia.Utility;
using Welrevia.Utility.Logging;

namespace Welrevia.Infrastructure.Events
{
    /// <summary>
    /// Event is raised, as soon as the sessions have litted. This event
    /// had been raised by the BU.
    /// </summary>
    public class SessionStartedEvent : WelreviaEventBase<EmptyEventArgument>
    {
        /// <summary>
        /// Determines what should be the log level on subscription.
        /// The default is <see cref="LogLevel.Verbose"/>. If you set this level to
        /// <see cref="LogLevel.None"/> you wil disable the logging for the given
        /// event.
        /// </summary>
        protected override LogLevel LogLevelForSubscription
        {
            get { return LogLevel.None; }
        }
    }
}

namespace Welrevia.Infrastructure.Events
{
    using Utility;
    using Utility.Logging;

    /// <summary>
    /// Indicates a logover.
    /// </summary>
    public class LogoverEvent : WelreviaEventBase<EmptyEventArgument>
    {
        /// <summary>
        /// Gets the log level for subscription.
        /// </summary>
        /// <value>
        /// The log level for subscription.
        /// </value>
        protected override LogLevel LogLevelForSubscription
        {
            get { return LogLevel.Information; }
        }
    }
}

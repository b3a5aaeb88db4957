namespace Welrevia.Utility.Logging
{
    using System;

    /// <summary>
    /// A log line as the log sinks receive it.
    /// </summary>
    public class WelreviaLogEntry
    {
        /// <summary>
        /// Gets or sets the category.
        /// </summary>
        public LogCategory Category { get; set; }

        /// <summary>
        /// Gets or sets the level.
        /// </summary>
        public LogLevel Level { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the time the line was logged.
        /// </summary>
        public DateTime Timestamp { get; set; }
    }
}

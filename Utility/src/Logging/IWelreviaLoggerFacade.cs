using System;
using System.Collections.Generic;

namespace Welrevia.Utility.Logging
{
    /// <summary>
    /// Describes a technology independent logger. Evaluates the log activation settings and forwards
    /// the logline to all currently registered log sinks.
    /// </summary>
    public interface IWelreviaLoggerFacade
    {
        /// <summary>
        /// Creates a logline (WelreviaLogEntry) with the passed parameters and calls the InternalLog method, which
        /// forwards the logline to all log sinks.
        /// </summary>
        /// <param name="level">The level that should be logged.</param>
        /// <param name="category">The category that should be logged.</param>
        /// <param name="message">The message item.</param>
        /// <param name="messageParams">Parameters to substitute in the message parameter.</param>
        void Log(LogLevel level, LogCategory category, string message, params object[] messageParams);

        /// <summary>
        /// Createa a logline (WelreviaLogEntry) from the passed Exception and forwards this logline to all log sinks.
        /// </summary>
        /// <param name="category">The category that should be logged.</param>
        /// <param name="ex">An excpetion object that contains information about the error.</param>
        void Log(LogCategory category, Exception ex);

        /// <summary>
        /// Checks if the specified level is activated for the specified category, globaly and for all log sinks.
        /// </summary>
        /// <returns>True if a logline with the specified level and category should be logged, false otherwise.</returns>
        bool IsLogEnabled(LogLevel level, LogCategory category);

        /// <summary>
        /// Adds a log sink to the log sink map. At logging time the specified log sink will have only access to
        /// the logging levels and the logging categories that are specified. The default categorie and the default
        /// level is always logged.
        /// </summary>
        /// <param name="sink">The log sink that should be added to the log sink map.</param>
        /// <param name="levelList">A list of log levels that should be logged to this log sink.</param>
        /// <param name="categoryList">A list of categories that should be logged to this log sink.</param>
        void RegisterLogSink(IWelreviaLogSink sink, List<LogLevel> levelList, List<LogCategory> categoryList);

        /// <summary>
        /// Removes a log sink from the log sink map. After removing the log sink from the map it will have no
        /// access to any logline anymore.
        /// </summary>
        /// <param name="sink">The log sink that should be removed from the log sink map.</param>
        void UnregisterLogSink(IWelreviaLogSink sink);
    }
}

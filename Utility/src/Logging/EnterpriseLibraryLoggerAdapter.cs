namespace Welrevia.Utility.Logging
{
    using Microsoft.Practices.Composite.Logging;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
    using Microsoft.Practices.EnterpriseLibrary.Logging.Filters;
    using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Internationalization;
    using Welrevia.Utility.Persistence;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;

    /// <summary>
    /// The EnterpriseLibraryLoggerAdapter is the concrete implementation of the ILoggerFacade based on the
    /// Enterprise Library Logging Library.
    /// It serves as a facade and adapter at the same time. It hides the implementation details of the
    /// logging library from the rest of the application and it allows other loggers to exchange the usage
    /// of the Enterprise Library Logging Library without any changes to the application.
    ///
    /// Text log
    /// In the text log it is possible to write log entries for specific log targets (destination) which
    /// are represented by separated log files on the disk. The log entries written to a specific log file/
    /// destination are always represented by one specific log category.
    /// Each log entry is written with a log severity/log level as well. The log level, combined with the
    /// log category, allows to control which entries are really written to the text log files.
    /// That means even if you write a message with a specific log category and log level you can not be
    /// sure that the message is really written to the selected text log file.
    /// The message is written to the configured text log file for the selected log category only if the
    /// log level for this category is lower or equal to the log level of the log entry.
    /// The lowest log level is Critical, the highest log level is Verbose.
    ///
    /// All exceptions raised in this class are directly thrown up to the calling code. The main application
    /// should catch all of these exceptions on the startup and should try to work without logging.
    /// </summary>
    public class EnterpriseLibraryLoggerAdapter : IDisposable, ILoggerFacade, IWelreviaLoggerFacade
    {
        /// <summary>
        /// The date time format of the log files.
        /// </summary>
        private const string DateTimeFormat = "yyyyMMdd_HHmmss";

        /// <summary>
        /// The name of the log category All.
        /// </summary>
        private const string LogLevelAllName = "All Events";

        /// <summary>
        /// The log file writer.
        /// </summary>
        private LogWriter logFileWriter;

        /// <summary>
        /// Indicates whether the current instance has been disposed.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// The log file path.
        /// </summary>
        private string logFilePath;

        /// <summary>
        /// The maximum size of a log file in MBytes.
        /// </summary>
        private int maxLogFileSizeInMBytes;

        /// <summary>
        /// The maximum number of log files.
        /// </summary>
        private int maxNoOfLogFiles;

        #region LogConfigurations

        /// <summary>
        /// The log folder path.
        /// </summary>
        private string logFolderPath;

        #endregion LogConfigurations

        #region LogListeners

        /// <summary>
        /// The integrity service we need to create an audit record.
        /// </summary>
        private IFileIntegrityService fileIntegrityService;

        #endregion LogListeners

        #region TracerFileListenerList

        /// <summary>
        /// A dictionary containing all trace listeners.
        /// </summary>
        private Dictionary<LogDestination, WelreviaRollingFlatFileTraceListener> traceFileListenerList;

        #endregion TracerFileListenerList

        #region LogFileListeners

        /// <summary>
        /// A dictionary containing all log setting.
        /// </summary>
        private Dictionary<LogDestination, LogSetting> logSettingList;

        #endregion LogFileListeners

        #region LogListenerList

        /// <summary>
        /// A dictionary of log listener.
        /// </summary>
        private Dictionary<LogCategory, List<TraceListener>> logListenerList;

        /// <summary>
        /// A dictionary of log severity.
        /// </summary>
        private Dictionary<LogCategory, LogLevel> logCategoryLogSeverityList;

        /// <summary>
        /// A list of log listener.
        /// </summary>
        private List<TraceListener> errorLogListenerList;

        #endregion LogListenerList

        #region LogSources

        /// <summary>
        /// The log source for all other events.
        /// </summary>
        private LogSource otherLogSource;

        /// <summary>
        /// A dictionary of log sources.
        /// </summary>
        private IDictionary<string, LogSource> logSourceList;

        #endregion LogSources

        #region textLogWriter

        /// <summary>
        /// The message formatter.
        /// </summary>
        private LogFileFormatter logFileFormatter;

        #endregion textLogWriter

        #region LogSinks

        /// <summary>
        /// A dictionary of all registered log sinks and their severity levels they are registering for.
        /// </summary>
        private Dictionary<IWelreviaLogSink, HashSet<LogLevel>> logSinkLogLevelList;

        /// <summary>
        /// A dictionary of all registered log sinks and their log categories they are registering for.
        /// </summary>
        private Dictionary<IWelreviaLogSink, HashSet<LogCategory>> logSinkCategoryList;

        #endregion LogSinks

        /// <summary>
        /// Initializes a new instance of the <see cref="EnterpriseLibraryLoggerAdapter"/> class.
        /// </summary>
        /// <exception cref="InvalidOperationException">Thrown if initializing the logging facility fails.</exception>
        public EnterpriseLibraryLoggerAdapter()
        {
            this.maxLogFileSizeInMBytes = 10;
            this.maxNoOfLogFiles = 10;
            this.logFolderPath = string.Empty;
            this.logSinkLogLevelList = new Dictionary<IWelreviaLogSink, HashSet<LogLevel>>();
            this.logSinkCategoryList = new Dictionary<IWelreviaLogSink, HashSet<LogCategory>>();
            this.CreateDefaultConfiguration();
            this.BuildLogFolderPath();
            this.BuildLogConfiguration();
        }

        /// <summary>
        /// Gets the log file writer.
        /// </summary>
        public LogWriter Writer
        {
            get
            {
                return this.logFileWriter;
            }
        }

        /// <summary>
        /// Gets or sets the maximum size of a log file in MBytes.
        /// </summary>
        /// <exception cref="ArgumentException">Thrown if value is smaller than 1 or bigger than 100.</exception>
        public int MaxLogFileSizeInMBytes
        {
            get
            {
                return this.maxLogFileSizeInMBytes;
            }

            set
            {
                WelreviaAssertion.Assert(value > 0 && value <= 100);
                this.maxLogFileSizeInMBytes = value;
                foreach (var listener in this.traceFileListenerList.Values)
                {
                    listener.RollSizeMB = this.maxLogFileSizeInMBytes;
                }
            }
        }

        /// <summary>
        /// Gets or sets the maximum number of log files.
        /// </summary>
        /// <exception cref="ArgumentException">Thrown if value is smaller than 1.</exception>
        public int MaxNoOfLogFiles
        {
            get
            {
                return this.maxNoOfLogFiles;
            }

            set
            {
                WelreviaAssertion.Assert(value > 0);
                this.maxNoOfLogFiles = value;

                foreach (LogDestination destination in Enum.GetValues(typeof(LogDestination)))
                {
                    var listener = this.traceFileListenerList[destination];
                    listener.MaxRollFiles = this.maxNoOfLogFiles;
                }
            }
        }

        /// <summary>
        /// Gets or sets the current user name stored in the file footer.
        /// </summary>
        public string CurrentUserName
        {
            get { return this.logFileFormatter.CurrentUserName; }
            set { this.logFileFormatter.CurrentUserName = value; }
        }

        /// <summary>
        /// Disposes all resources hold by the current instance.
        /// </summary>
        public void Dispose()
        {
            if (this.disposed)
            {
                return;
            }

            if (!this.disposed)
            {
                if (this.logFileWriter != null)
                {
                    this.logFileWriter.Dispose();
                    this.logFileWriter = null;
                }

                if (this.otherLogSource != null)
                {
                    this.otherLogSource.Dispose();
                    this.otherLogSource = null;
                }

                if (this.logSourceList != null)
                {
                    foreach (LogSource logSource in this.logSourceList.Values)
                    {
                        logSource.Dispose();
                    }

                    this.logSourceList.Clear();
                }

                this.disposed = true;

                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Shutdown any streams and files used by logging and the writer.
        /// </summary>
        public void Shutdown()
        {
            if (this.traceFileListenerList != null)
            {
                foreach (var listener in this.traceFileListenerList.Values)
                {
                    listener.Shutdown();
                }
            }
        }

        /// <summary>
        /// Writes a log entry. The log category specifies also the destination which
        /// defines the log file where the message will be written to.
        /// </summary>
        /// <param name="message">The message text.</param>
        /// <param name="category">The log category see <see cref="Category"/>.</param>
        /// <param name="priority">The log priority.</param>
        public void Log(string message, Category category, Priority priority)
        {
            var level = LogLevel.Verbose;
            var destination = LogCategory.Other;

            switch (category)
            {
                case Category.Debug:
                    level = LogLevel.Verbose;
                    break;

                case Category.Exception:
                    level = LogLevel.Error;
                    break;

                case Category.Info:
                    level = LogLevel.Information;
                    break;

                case Category.Warn:
                    level = LogLevel.Warning;
                    break;
            }

            this.Log(level, destination, message, new object[] { });
        }

        /// <summary>
        /// Writes a log entry. The log category specifies also the destination which
        /// defines the log file where the message will be written to.
        /// In addition you can pass none positional formatting parameters which are not writen in the entry if
        /// the log level is not logged.
        ///
        /// The message is only written to the log file if the log level could be evaluated from the given
        /// log category and log level. That means we have to be sure passing a reasonable log level in order
        /// to improve the performance.
        /// </summary>
        /// <param name="level">The log level for the message, to be used to decide on its logging behavior.</param>
        /// <param name="category">The category to be used to decide on its logging behavior.</param>
        /// <param name="message">The message to log.</param>
        /// <param name="messageParams">A list of format parameters as object array.</param>
        public void Log(LogLevel level, LogCategory category, string message, params object[] messageParams)
        {
            if (this.disposed)
            {
                return;
            }

            if (this.IsLogEnabled(level, category))
            {
                /* if there are additional parameter we assume that the message is a string format. */
                var formattedMessage = message;
                if (messageParams != null && messageParams.Length > 0)
                {
                    formattedMessage = StringFormatter.Format(message, messageParams);
                }

                /* check if logging to the log file must be performed. */
                if (this.IsLogEnabled4TextLog(level, category))
                {
                    var traceEventType = TraceEventType.Verbose;

                    switch (level)
                    {
                        case LogLevel.Critical:
                            traceEventType = TraceEventType.Critical;
                            break;

                        case LogLevel.Error:
                            traceEventType = TraceEventType.Error;
                            break;

                        case LogLevel.Warning:
                            traceEventType = TraceEventType.Warning;
                            break;

                        case LogLevel.Information:
                            traceEventType = TraceEventType.Information;
                            break;

                        case LogLevel.Verbose:
                            traceEventType = TraceEventType.Verbose;
                            break;
                    }

                    this.logFileWriter.Write(
                        new LogEntry(
                            formattedMessage, // this message
                            category.ToString(), // the category of the log entry
                            (int)level, // the log severity
                            0, // the event id
                            traceEventType, // the trace event type matching the log severity
                            string.Empty, // no title
                            null)); /* no extended properties */
                }

                /* check if registered log sinks exists. */
                if (this.logSinkLogLevelList.Count > 0)
                {
                    WelreviaLogEntry entry = new WelreviaLogEntry();
                    entry.Category = category;
                    entry.Level = level;
                    entry.Message = formattedMessage;
                    entry.Timestamp = DateTime.Now;

                    /* log to log sinks. */
                    foreach (IWelreviaLogSink logSink in this.logSinkLogLevelList.Keys)
                    {
                        /* check if the log sink is registered for the given log level and log category. */
                        if (this.IsLogEnabled4LogSink(logSink, level, category))
                        {
                            logSink.LogMessage(entry);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Evaluates whether a message will be logged by the Write method based on the
        /// specified log level and log category.
        /// If logging to a log file must be performed we check if the log category is active
        /// then we check if the log level is enabled with respect to the category's default level.
        /// If logging to a log sink must be performed we check if this log is active for the
        /// given log level and log category.
        /// </summary>
        /// <param name="level">The log level for the message, to be used to decide on its logging behavior.</param>
        /// <param name="category">The category to be used to decide on its logging behavior.</param>
        /// <returns>True if logging will occur. False otherwise.</returns>
        public bool IsLogEnabled(LogLevel level, LogCategory category)
        {
            return this.IsLogEnabled4TextLog(level, category) || this.IsLogEnabled4LogSinks(level, category);
        }

        /// <summary>
        /// Logs an exception using a specific category with the log level Error.
        /// </summary>
        /// <param name="ex">Exception</param>
        /// <param name="category">The category to be used to decide on its logging behavior.</param>
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "We need to handle all exceptions here.")]
        public void Log(LogCategory category, Exception ex)
        {
            var exMsg = WelreviaException.ToString(
                ex,
                ExceptionOutputModes.MessageTextAndClassNameAndHeaderAndStackTrace);
            this.Log(LogLevel.Error, category, exMsg);
        }

        /// <summary>
        /// Registers the specified log sink.
        /// Registration is done only once for a specific sink and never overridden.
        /// The registered sink is called after writing the log entry to the text log only if the
        /// log level and log category of the log entry are registered for the sink.
        /// </summary>
        /// <param name="sink">Sink implementing ILogSinkProvider.</param>
        /// <param name="levelList">A list of log levels to control the log output.</param>
        /// <param name="categoryList">A list of log categories to control the log output.</param>
        public void RegisterLogSink(IWelreviaLogSink sink, List<LogLevel> levelList, List<LogCategory> categoryList)
        {
            if (!this.disposed)
            {
                if (!this.logSinkLogLevelList.ContainsKey(sink))
                {
                    /* convert log levels into a hash set. */
                    HashSet<LogLevel> levelHashSet = new HashSet<LogLevel>();
                    foreach (LogLevel logLevel in levelList)
                    {
                        levelHashSet.Add(logLevel);
                    }

                    this.logSinkLogLevelList.Add(sink, levelHashSet);

                    /* convert categories into a hash set. */
                    HashSet<LogCategory> categoryHashSet = new HashSet<LogCategory>();
                    foreach (LogCategory category in categoryList)
                    {
                        categoryHashSet.Add(category);
                    }

                    this.logSinkCategoryList.Add(sink, categoryHashSet);
                }
            }
        }

        /// <summary>
        /// Unregisters the specified log sink.
        /// </summary>
        /// <param name="sink">Sink implementing ILogSinkProvider.</param>
        public void UnregisterLogSink(IWelreviaLogSink sink)
        {
            if (this.logSinkLogLevelList.ContainsKey(sink))
            {
                this.logSinkLogLevelList.Remove(sink);
                this.logSinkCategoryList.Remove(sink);
            }
        }

        /// <summary>
        /// Sets the file integrity service to output the header in the ivd log.
        /// </summary>
        /// <param name="fileIntegrityServiceParam">Intergrity service used for header items.</param>
        public void SetIntegrityService(IFileIntegrityService fileIntegrityServiceParam)
        {
            this.fileIntegrityService = fileIntegrityServiceParam;
            if (this.traceFileListenerList != null && this.traceFileListenerList[LogDestination.Ivd] != null)
            {
                this.traceFileListenerList[LogDestination.Ivd].SetIntegrityService(this.fileIntegrityService);
            }
        }

        #region Configuration of log facility

        /// <summary>
        /// Create a default configuration.
        /// </summary>
        private void CreateDefaultConfiguration()
        {
            if (!this.disposed)
            {
                this.logSettingList = new Dictionary<LogDestination, LogSetting>();
                foreach (LogDestination destination in Enum.GetValues(typeof(LogDestination)))
                {
                    switch (destination)
                    {
                        case LogDestination.Ivd:
                            this.SetLogSetting(destination, true, true, LogLevel.Information, LogLevel.Information);
                            break;

                        case LogDestination.Error:
                            this.SetLogSetting(destination, true, false, LogLevel.Error, LogLevel.Error);
                            break;

                        case LogDestination.Main:
                            /* ignore the Main destination. */
                            break;

                        default:
                            this.SetLogSetting(destination, false, true, LogLevel.Information, LogLevel.Information);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Create the log folder path.
        /// </summary>
        private void BuildLogFolderPath()
        {
            this.logFilePath = WelreviaApplicationSettings.LogFolderPath;
        }

        /// <summary>
        /// Build the configuration in a similar way as the xml configuration.
        /// </summary>
        private void BuildLogConfiguration()
        {
            // Create log files.
            this.CreateLogFiles();

            // Update and enable / disable file listeners
            this.UpdateLogFileListeners();

            // Create trace listeners
            this.CreateTraceListeners();

            // create log sources
            this.CreateLogSources();

            // Build Map of lowest levels for optimized performance when logging
            this.BuildMapOfLowestLevels();

            // Build the log writer.
            var errorLogSource = new LogSource("Enterprise Library Logging Error Source");
            var traceSourceList = new ILogFilter[] { };

            // text log writer
            this.logFileWriter = new LogWriter(traceSourceList, this.logSourceList, this.otherLogSource, errorLogSource, errorLogSource, LogCategory.Other.ToString(), true, true);
        }

        /// <summary>
        /// Create log sources based on the log categories and register them in the log source list.
        /// </summary>
        private void CreateLogSources()
        {
            this.logSourceList = new Dictionary<string, LogSource>();
            LogSource logSource;
            foreach (LogCategory category in Enum.GetValues(typeof(LogCategory)))
            {
                logSource = new LogSource(category.ToString(), this.logListenerList[category], SourceLevels.All);
                this.logSourceList.Add(logSource.Name, logSource);
            }

            this.otherLogSource = new LogSource(LogLevelAllName, this.errorLogListenerList, SourceLevels.All);
        }

        /// <summary>
        /// Build a map of log levels with the lowest values that are enabled.
        /// </summary>
        private void BuildMapOfLowestLevels()
        {
            this.logCategoryLogSeverityList = new Dictionary<LogCategory, LogLevel>();
            foreach (LogCategory category in Enum.GetValues(typeof(LogCategory)))
            {
                this.logCategoryLogSeverityList.Add(category, this.GetLevelForCategory(category));
            }
        }

        /// <summary>
        /// Create log files hold by the log facility.
        /// </summary>
        private void CreateLogFiles()
        {
            if (!this.disposed)
            {
                this.traceFileListenerList = new Dictionary<LogDestination, WelreviaRollingFlatFileTraceListener>();

                NameValueCollection nameValueCollection;
                LogFileFormatter textLogFileFormatter;
                int maxRollsPerProgram;
                string logFileName;
                WelreviaRollingFlatFileTraceListener listener;

                // log for each destination a separated log file
                foreach (LogDestination destination in Enum.GetValues(typeof(LogDestination)))
                {
                    nameValueCollection = new NameValueCollection();

                    textLogFileFormatter = new LogFileFormatter(nameValueCollection);
                    maxRollsPerProgram = this.maxNoOfLogFiles;
                    if (destination == LogDestination.Ivd)
                    {
                        this.logFileFormatter = textLogFileFormatter;
                        this.logFileFormatter.IncludeCurrentUserName = true;
                    }

                    logFileName = StringFormatter.Format(
                        "{0} logs - {1}.log", destination.ToString(), DateTime.Now.ToString(DateTimeFormat, System.Globalization.CultureInfo.InvariantCulture));

                    // Create an instance of our listener which does custom log roll.
                    listener = new WelreviaRollingFlatFileTraceListener(
                        Path.Combine(this.logFilePath, logFileName), // NOTE: We have to be sure we have unique log file names here!
                        string.Empty, // header
                        string.Empty, // footer
                        textLogFileFormatter,
                        this.maxLogFileSizeInMBytes,
                        maxRollsPerProgram,
                        DateTimeFormat,
                        RollFileExistsBehavior.Increment,
                        RollInterval.None);

                    // Keep all listeners in a list so we can call Shutdown when we are exiting.
                    this.traceFileListenerList.Add(destination, listener);
                }
            }
        }

        /// <summary>
        /// Create trace listeners for each log category.
        /// </summary>
        private void CreateTraceListeners()
        {
            if (this.disposed)
            {
                return;
            }

            this.logListenerList = new Dictionary<LogCategory, List<TraceListener>>();
            List<TraceListener> logTraceListenerList;
            foreach (LogCategory category in Enum.GetValues(typeof(LogCategory)))
            {
                logTraceListenerList = new List<TraceListener>();
                switch (category)
                {
                    case LogCategory.Instrument:
                        logTraceListenerList.Add(this.traceFileListenerList[LogDestination.Main]);
                        logTraceListenerList.Add(this.traceFileListenerList[LogDestination.Instrument]);
                        break;
                    case LogCategory.Ivd:
                        logTraceListenerList.Add(this.traceFileListenerList[LogDestination.Main]);
                        logTraceListenerList.Add(this.traceFileListenerList[LogDestination.Ivd]);
                        break;
                    case LogCategory.General:
                    case LogCategory.Exception:
                    case LogCategory.FaultTolerant:
                    case LogCategory.Other:
                        logTraceListenerList.Add(this.traceFileListenerList[LogDestination.Main]);
                        logTraceListenerList.Add(this.traceFileListenerList[LogDestination.Other]);
                        break;
                    case LogCategory.Persistence:
                        logTraceListenerList.Add(this.traceFileListenerList[LogDestination.Main]);
                        logTraceListenerList.Add(this.traceFileListenerList[LogDestination.Persistence]);
                        break;
                    case LogCategory.Service:
                        logTraceListenerList.Add(this.traceFileListenerList[LogDestination.Main]);
                        logTraceListenerList.Add(this.traceFileListenerList[LogDestination.Service]);
                        break;
                    case LogCategory.User:
                        logTraceListenerList.Add(this.traceFileListenerList[LogDestination.Main]);
                        logTraceListenerList.Add(this.traceFileListenerList[LogDestination.User]);
                        break;
                    case LogCategory.View:
                        logTraceListenerList.Add(this.traceFileListenerList[LogDestination.Main]);
                        logTraceListenerList.Add(this.traceFileListenerList[LogDestination.View]);
                        break;
                    default:
                        break;
                }

                this.logListenerList.Add(category, logTraceListenerList);
            }

            this.errorLogListenerList = new List<TraceListener>();
            this.errorLogListenerList.Add(this.traceFileListenerList[LogDestination.Error]);
        }

        /// <summary>
        /// Gets the log level for a specific category
        /// </summary>
        /// <param name="category">Log category used to get the lowest log severity level.</param>
        /// <returns>Log level.</returns>
        private LogLevel GetLevelForCategory(LogCategory category)
        {
            LogSetting currentSetting = default(LogSetting);
            var resultSeverity = LogLevel.Critical;

            switch (category)
            {
                case LogCategory.Instrument:
                    currentSetting = this.logSettingList[LogDestination.Instrument];
                    break;
                case LogCategory.Ivd:
                    currentSetting = this.logSettingList[LogDestination.Ivd];
                    break;
                case LogCategory.General:
                case LogCategory.Exception:
                case LogCategory.FaultTolerant:
                case LogCategory.Other:
                    currentSetting = this.logSettingList[LogDestination.Other];
                    break;
                case LogCategory.Persistence:
                    currentSetting = this.logSettingList[LogDestination.Persistence];
                    break;
                case LogCategory.Service:
                    currentSetting = this.logSettingList[LogDestination.Service];
                    break;
                case LogCategory.User:
                    currentSetting = this.logSettingList[LogDestination.User];
                    break;
                case LogCategory.View:
                    currentSetting = this.logSettingList[LogDestination.View];
                    break;
            }

            if (this.logSettingList[LogDestination.Error].IsLoggingEnabled())
            {
                resultSeverity = this.logSettingList[LogDestination.Error].GetLoggingSeverity();
            }

            /* evaluate the current severity for the category. */
            if (currentSetting != null)
            {
                /*We only care about settings using the appropriate destinations.
                 * Compare to the current setting, if it's lower then use it.
                 * We need to look at both text logging and /or trace logging severities.*/
                if (currentSetting.IsLoggingEnabled() || currentSetting.IsTraceLoggingEnabled())
                {
                    if (currentSetting.IsLoggingEnabled())
                    {
                        resultSeverity = this.GetLowestLevel(resultSeverity, currentSetting.GetLoggingSeverity());
                    }

                    /* the trace file logging level*/
                    if (currentSetting.IsTraceLoggingEnabled())
                    {
                        resultSeverity = this.GetLowestLevel(resultSeverity, currentSetting.GetTraceLoggingSeverity());
                    }
                }
            }

            return resultSeverity;
        }

        /// <summary>
        /// Gets the more verbose one of two log levels.
        /// </summary>
        /// <param name="first">Left hand side level to compare.</param>
        /// <param name="second">Right hand side level to compare.</param>
        /// <returns>The lowest log level.</returns>
        private LogLevel GetLowestLevel(LogLevel first, LogLevel second)
        {
            var result = first;

            switch (second)
            {
                case LogLevel.Error:
                    if (result == LogLevel.Critical)
                    {
                        result = LogLevel.Error;
                    }

                    break;
                case LogLevel.Warning:
                    if (result == LogLevel.Critical || result == LogLevel.Error)
                    {
                        result = LogLevel.Warning;
                    }

                    break;
                case LogLevel.Information:
                    if (result == LogLevel.Critical || result == LogLevel.Error || result == LogLevel.Warning)
                    {
                        result = LogLevel.Information;
                    }

                    break;
                case LogLevel.Verbose:
                    if (result == LogLevel.Critical || result == LogLevel.Error || result == LogLevel.Warning || result == LogLevel.Information)
                    {
                        result = LogLevel.Verbose;
                    }

                    break;
            }

            return result;
        }

        /// <summary>
        /// Converts the given log destination into a log category.
        /// </summary>
        /// <param name="destination">Log Detination.</param>
        /// <returns>Log Category.</returns>
        private LogCategory MapDestinationToCategory(LogDestination destination)
        {
            LogCategory category = LogCategory.Other;
            switch (destination)
            {
                case LogDestination.Instrument:
                    category = LogCategory.Instrument;
                    break;
                case LogDestination.Ivd:
                    category = LogCategory.Ivd;
                    break;
                case LogDestination.Other:
                    category = LogCategory.Other;
                    break;
                case LogDestination.Persistence:
                    category = LogCategory.Persistence;
                    break;
                case LogDestination.Service:
                    category = LogCategory.Service;
                    break;
                case LogDestination.User:
                    category = LogCategory.User;
                    break;
                case LogDestination.View:
                    category = LogCategory.View;
                    break;
            }

            return category;
        }

        /// <summary>
        /// Sets the log setting for a log target and its contribution to the main log.
        /// </summary>
        /// <param name="destination">Which log target to configure setting.</param>
        /// <param name="enabled">Whether it is enabled.</param>
        /// <param name="mainLogEnabled">Whether the main log is enabled.</param>
        /// <param name="level">Level for the log target.</param>
        /// <param name="mainLogLevel">Severity for the log target.</param>
        public void SetLogSetting(LogDestination destination, bool enabled, bool mainLogEnabled, LogLevel level, LogLevel mainLogLevel)
        {
            LogSetting setting = null;

            /*update our map*/
            if (this.logSettingList.ContainsKey(destination))
            {
                setting = this.logSettingList[destination];
            }
            else
            {
                setting = new LogSetting();
                this.logSettingList.Add(destination, setting);
            }

            setting.SetIsLoggingEnabled(enabled);
            setting.SetLoggingSeverity(level);

            setting.SetIsTraceLoggingEnabled(mainLogEnabled);
            setting.SetTraceLoggingSeverity(mainLogLevel);
        }

        /// <summary>
        /// Update log settings.
        /// </summary>
        public void UpdateLogSettings()
        {
            this.BuildMapOfLowestLevels();
            this.UpdateLogFileListeners();
        }

        /// <summary>
        /// Update log file listeners.
        /// </summary>
        private void UpdateLogFileListeners()
        {
            if (!this.disposed)
            {
                /* update main log file listener. */
                WelreviaRollingFlatFileTraceListener mainLogListener = this.traceFileListenerList[LogDestination.Main];
                mainLogListener.LogLevelsPerCategory.Clear();

                /* update error log file listener. */
                WelreviaRollingFlatFileTraceListener errorLogListener = this.traceFileListenerList[LogDestination.Error];
                errorLogListener.LogLevelsPerCategory.Clear();
                LogSetting errorLogSetting = this.logSettingList[LogDestination.Error];
                errorLogListener.Enabled = errorLogSetting.IsLoggingEnabled();
                errorLogListener.LogLevelsPerCategory.Clear();
                errorLogListener.LogLevelsPerCategory.Add(LogLevelAllName, errorLogSetting.GetLoggingSeverity());

                /* iterate over all log destinations and update the listener of the destination and the
                 * main log listener. Disable the destination listener if its logging is disabled.*/
                WelreviaRollingFlatFileTraceListener logFileListener;
                LogSetting settings;
                LogCategory category;
                foreach (LogDestination destination in Enum.GetValues(typeof(LogDestination)))
                {
                    switch (destination)
                    {
                        case LogDestination.Main:
                        case LogDestination.Error:
                            /* ignore these destinations. */
                            break;
                        default:
                            logFileListener = this.traceFileListenerList[destination];
                            settings = this.logSettingList[destination];
                            category = this.MapDestinationToCategory(destination);

                            /* update the destination listener. */
                            logFileListener.Enabled = settings.IsLoggingEnabled();
                            logFileListener.LogLevelsPerCategory.Clear();

                            if (settings.IsLoggingEnabled())
                            {
                                logFileListener.LogLevelsPerCategory.Add(category.ToString(), settings.GetLoggingSeverity());
                            }

                            /* update the main log listener if enabled. */
                            if (settings.IsTraceLoggingEnabled())
                            {
                                mainLogListener.LogLevelsPerCategory.Add(category.ToString(), settings.GetTraceLoggingSeverity());
                            }

                            break;
                    }
                }

                /* update main log listener. */
                if (mainLogListener.LogLevelsPerCategory.Count > 0)
                {
                    mainLogListener.Enabled = true;
                }
                else
                {
                    mainLogListener.Enabled = false;
                }
            }
        }
        #endregion Configuration of log facility

        /// <summary>
        /// Determines if the application's log settings are configured for text log writing.
        /// This is an optimized check to check for text log before doing anything.
        /// </summary>
        /// <param name="level">The log level for the message, to be used to decide on its logging behavior.</param>
        /// <param name="category">The category to be used to decide on its logging behavior.</param>
        /// <returns>true to enable text log writing, false otherwise.</returns>
        private bool IsLogEnabled4TextLog(LogLevel level, LogCategory category)
        {
            if (level == LogLevel.None)
            {
                return false; // LogLevel none means don't log this
            }

            var levelForCategory = this.logCategoryLogSeverityList[category];

            if (level <= levelForCategory)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines if the application log settings are configured for log sinks writing.
        /// This is an optimized check to check for log sink before doing anything.
        /// </summary>
        /// <param name="level">The log level for the message, to be used to decide on its logging behavior.</param>
        /// <param name="category">The category to be used to decide on its logging behavior.</param>
        /// <returns>True to enable log sink writing, false otherwise.</returns>
        private bool IsLogEnabled4LogSinks(LogLevel level, LogCategory category)
        {
            var isEnabled = false;
            foreach (IWelreviaLogSink logSink in this.logSinkLogLevelList.Keys)
            {
                isEnabled |= this.IsLogEnabled4LogSink(logSink, level, category);
            }

            return isEnabled;
        }

        /// <summary>
        /// Determines if the application log settings are configured for log sink writing.
        /// This is an optimized check to check for log sink before doing anything.
        /// </summary>
        /// <param name="logSink">The log sink to check log is enabled or not.</param>
        /// <param name="level">The log level for the message, to be used to decide on its logging behavior.</param>
        /// <param name="category">The category to be used to decide on its logging behavior.</param>
        /// <returns>True to enable log sink writing, false otherwise.</returns>
        private bool IsLogEnabled4LogSink(IWelreviaLogSink logSink, LogLevel level, LogCategory category)
        {
            var isEnabled = false;
            var levelForSink = this.logSinkLogLevelList[logSink];
            var categoryForSink = this.logSinkCategoryList[logSink];
            if (levelForSink != null && categoryForSink != null)
            {
                isEnabled = levelForSink.Contains(level) && categoryForSink.Contains(category);
            }

            return isEnabled;
        }

        /// <summary>
        /// An internal helper class to store the log setting.
        /// </summary>
        private class LogSetting
        {
            /// <summary>
            /// A flag whether the logging is enabled or not to text log files.
            /// </summary>
            private bool isLogTextLoggingEnabled;

            /// <summary>
            /// A flag whether the logging is enabled or not to trace files.
            /// </summary>
            private bool isTraceLoggingEnabled;

            /// <summary>
            /// A log level for text logging.
            /// </summary>
            private LogLevel textLogLevel;

            /// <summary>
            /// A log level for trace logging.
            /// </summary>
            private LogLevel traceLogLevel;

            /// <summary>
            /// Gets a value indicating whether is logging enabled.
            /// </summary>
            public bool IsLoggingEnabled()
            {
                return this.isLogTextLoggingEnabled;
            }

            /// <summary>
            /// Sets value indicating whether is logging enabled.
            /// </summary>
            public void SetIsLoggingEnabled(bool value)
            {
                this.isLogTextLoggingEnabled = value;
            }

            /// <summary>
            /// Gets a value indicating whether is trace logging enabled.
            /// </summary>
            public bool IsTraceLoggingEnabled()
            {
                return this.isTraceLoggingEnabled;
            }

            /// <summary>
            /// Sets a value indicating whether is trace logging enabled.
            /// </summary>
            public void SetIsTraceLoggingEnabled(bool value)
            {
                this.isTraceLoggingEnabled = value;
            }

            /// <summary>
            /// Gets current log level.
            /// </summary>
            public LogLevel GetLoggingSeverity()
            {
                return this.textLogLevel;
            }

            /// <summary>
            /// Sets current log level.
            /// </summary>
            public void SetLoggingSeverity(LogLevel value)
            {
                this.textLogLevel = value;
            }

            /// <summary>
            /// Gets trace log level.
            /// </summary>
            public LogLevel GetTraceLoggingSeverity()
            {
                return this.traceLogLevel;
            }

            /// <summary>
            /// Sets trace log level.
            /// </summary>
            public void SetTraceLoggingSeverity(LogLevel value)
            {
                this.traceLogLevel = value;
            }
        }
    }
}

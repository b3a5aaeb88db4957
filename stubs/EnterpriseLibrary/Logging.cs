// Stand-in for Enterprise Library Logging, which no registry serves: log entries routed by category to log
// sources, whose System.Diagnostics trace listeners write them.
namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using Microsoft.Practices.EnterpriseLibrary.Logging.Filters;

    /// <summary>A log message with its categories, priority and severity.</summary>
    public class LogEntry
    {
        /// <summary>Initializes a new instance of the <see cref="LogEntry"/> class.</summary>
        public LogEntry()
        {
            this.Categories = new List<string>();
            this.ExtendedProperties = new Dictionary<string, object>();
            this.Severity = TraceEventType.Information;
            this.TimeStamp = DateTime.UtcNow;
            this.Title = string.Empty;
        }

        /// <summary>Initializes a new instance of the <see cref="LogEntry"/> class.</summary>
        public LogEntry(object message, string category, int priority, int eventId, TraceEventType severity, string title, IDictionary<string, object> properties)
            : this()
        {
            this.Message = message == null ? null : message.ToString();
            this.Categories.Add(category);
            this.Priority = priority;
            this.EventId = eventId;
            this.Severity = severity;
            this.Title = title;
            if (properties != null)
            {
                this.ExtendedProperties = properties;
            }
        }

        /// <summary>Gets or sets the message.</summary>
        public string Message { get; set; }

        /// <summary>Gets or sets the categories.</summary>
        public ICollection<string> Categories { get; set; }

        /// <summary>Gets the categories as an array.</summary>
        public string[] CategoriesStrings
        {
            get { return this.Categories.ToArray(); }
        }

        /// <summary>Gets or sets the priority.</summary>
        public int Priority { get; set; }

        /// <summary>Gets or sets the event id.</summary>
        public int EventId { get; set; }

        /// <summary>Gets or sets the severity.</summary>
        public TraceEventType Severity { get; set; }

        /// <summary>Gets the severity as text.</summary>
        public string LoggedSeverity
        {
            get { return this.Severity.ToString(); }
        }

        /// <summary>Gets or sets the title.</summary>
        public string Title { get; set; }

        /// <summary>Gets or sets the time stamp (UTC).</summary>
        public DateTime TimeStamp { get; set; }

        /// <summary>Gets or sets the extended properties.</summary>
        public IDictionary<string, object> ExtendedProperties { get; set; }

        /// <inheritdoc />
        public override string ToString()
        {
            return this.Message;
        }
    }

    /// <summary>A named set of trace listeners.</summary>
    public class LogSource : IDisposable
    {
        /// <summary>Initializes a new instance of the <see cref="LogSource"/> class.</summary>
        public LogSource(string name)
            : this(name, new List<TraceListener>(), SourceLevels.All)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="LogSource"/> class.</summary>
        public LogSource(string name, List<TraceListener> traceListeners, SourceLevels level)
        {
            this.Name = name;
            this.Listeners = traceListeners;
            this.Level = level;
        }

        /// <summary>Gets the name.</summary>
        public string Name { get; private set; }

        /// <summary>Gets the listeners.</summary>
        public List<TraceListener> Listeners { get; private set; }

        /// <summary>Gets the level.</summary>
        public SourceLevels Level { get; private set; }

        /// <summary>Hands the entry to each listener whose filter lets it through.</summary>
        public void TraceData(TraceEventType eventType, int id, LogEntry logEntry)
        {
            if (!new EventTypeFilter(this.Level).ShouldTrace(null, this.Name, eventType, id, null, null, logEntry, null))
            {
                return;
            }

            TraceEventCache cache = new TraceEventCache();
            foreach (TraceListener listener in this.Listeners)
            {
                if (listener.Filter == null || listener.Filter.ShouldTrace(cache, this.Name, eventType, id, null, null, logEntry, null))
                {
                    listener.TraceData(cache, this.Name, eventType, id, logEntry);
                    if (Trace.AutoFlush)
                    {
                        listener.Flush();
                    }
                }
            }
        }

        /// <summary>Disposes the listeners.</summary>
        public void Dispose()
        {
            foreach (TraceListener listener in this.Listeners)
            {
                listener.Dispose();
            }
        }
    }

    /// <summary>Writes log entries to the log sources of their categories.</summary>
    public class LogWriter : IDisposable
    {
        private readonly ICollection<ILogFilter> filters;
        private readonly IDictionary<string, LogSource> traceSources;
        private readonly LogSource allEventsTraceSource;
        private readonly LogSource notProcessedTraceSource;
        private readonly LogSource errorsTraceSource;
        private readonly bool tracingEnabled;
        private readonly bool logWarningsWhenNoCategoriesMatch;

        /// <summary>Initializes a new instance of the <see cref="LogWriter"/> class.</summary>
        public LogWriter(ICollection<ILogFilter> filters, IDictionary<string, LogSource> traceSources, LogSource allEventsTraceSource, LogSource notProcessedTraceSource, LogSource errorsTraceSource, string defaultCategory, bool tracingEnabled, bool logWarningsWhenNoCategoriesMatch)
        {
            this.filters = filters;
            this.traceSources = traceSources;
            this.allEventsTraceSource = allEventsTraceSource;
            this.notProcessedTraceSource = notProcessedTraceSource;
            this.errorsTraceSource = errorsTraceSource;
            this.DefaultCategory = defaultCategory;
            this.tracingEnabled = tracingEnabled;
            this.logWarningsWhenNoCategoriesMatch = logWarningsWhenNoCategoriesMatch;
        }

        /// <summary>Gets the category used when an entry has none.</summary>
        public string DefaultCategory { get; private set; }

        /// <summary>Writes the entry to the sources of its categories and to the all-events source.</summary>
        public void Write(LogEntry log)
        {
            if (!this.tracingEnabled || this.filters.Any(filter => !filter.Filter(log)))
            {
                return;
            }

            if (log.Categories.Count == 0)
            {
                log.Categories.Add(this.DefaultCategory);
            }

            bool matched = false;
            try
            {
                foreach (string category in log.Categories)
                {
                    LogSource source;
                    if (this.traceSources.TryGetValue(category, out source))
                    {
                        source.TraceData(log.Severity, log.EventId, log);
                        matched = true;
                    }
                }

                if (this.allEventsTraceSource != null)
                {
                    this.allEventsTraceSource.TraceData(log.Severity, log.EventId, log);
                }

                if (!matched && this.notProcessedTraceSource != null && this.logWarningsWhenNoCategoriesMatch)
                {
                    this.notProcessedTraceSource.TraceData(log.Severity, log.EventId, log);
                }
            }
            catch (Exception ex)
            {
                if (this.errorsTraceSource == null)
                {
                    throw;
                }

                this.errorsTraceSource.TraceData(TraceEventType.Error, log.EventId, new LogEntry(ex.ToString(), this.DefaultCategory, 0, log.EventId, TraceEventType.Error, string.Empty, null));
            }
        }

        /// <summary>Disposes the log sources.</summary>
        public void Dispose()
        {
            foreach (LogSource source in this.traceSources.Values)
            {
                source.Dispose();
            }
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Filters
{
    /// <summary>Decides whether an entry is logged at all.</summary>
    public interface ILogFilter
    {
        /// <summary>Returns true when the entry is to be logged.</summary>
        bool Filter(LogEntry log);
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Formatters
{
    /// <summary>Turns a log entry into text.</summary>
    public interface ILogFormatter
    {
        /// <summary>Formats the entry.</summary>
        string Format(LogEntry log);
    }

    /// <summary>The base of the formatters.</summary>
    public abstract class LogFormatter : ILogFormatter
    {
        /// <inheritdoc />
        public abstract string Format(LogEntry log);
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Configuration
{
    /// <summary>The configuration type of a custom formatter.</summary>
    public class CustomFormatterData
    {
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners
{
    /// <summary>What a rolling listener does when the file it rolls to exists.</summary>
    public enum RollFileExistsBehavior
    {
        /// <summary>Overwrite the file.</summary>
        Overwrite,

        /// <summary>Add an increasing number to the name.</summary>
        Increment
    }

    /// <summary>The interval after which a rolling listener starts a new file.</summary>
    public enum RollInterval
    {
        /// <summary>Never by time.</summary>
        None,

        /// <summary>Every minute.</summary>
        Minute,

        /// <summary>Every hour.</summary>
        Hour,

        /// <summary>Every day.</summary>
        Day,

        /// <summary>Every week.</summary>
        Week,

        /// <summary>Every month.</summary>
        Month,

        /// <summary>Every year.</summary>
        Year,

        /// <summary>At midnight.</summary>
        Midnight
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.PolicyInjection.CallHandlers.Logging
{
    using Microsoft.Practices.EnterpriseLibrary.Logging;

    /// <summary>A log entry that records a method call.</summary>
    public class TraceLogEntry : LogEntry
    {
        /// <summary>Gets or sets the name of the type called.</summary>
        public string TypeName { get; set; }

        /// <summary>Gets or sets the name of the method called.</summary>
        public string MethodName { get; set; }

        /// <summary>Gets or sets the value the method returned.</summary>
        public string ReturnValue { get; set; }
    }
}

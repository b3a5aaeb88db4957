// Stand-in for Prism 2 (CompositeWPF) logging, which no registry serves.
namespace Microsoft.Practices.Composite.Logging
{
    /// <summary>The category of a log message.</summary>
    public enum Category
    {
        /// <summary>A debug message.</summary>
        Debug,

        /// <summary>An exception.</summary>
        Exception,

        /// <summary>An informational message.</summary>
        Info,

        /// <summary>A warning.</summary>
        Warn
    }

    /// <summary>The priority of a log message.</summary>
    public enum Priority
    {
        /// <summary>No priority.</summary>
        None,

        /// <summary>High priority.</summary>
        High,

        /// <summary>Medium priority.</summary>
        Medium,

        /// <summary>Low priority.</summary>
        Low
    }

    /// <summary>A logger.</summary>
    public interface ILoggerFacade
    {
        /// <summary>Writes a message.</summary>
        void Log(string message, Category category, Priority priority);
    }
}

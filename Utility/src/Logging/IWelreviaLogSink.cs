namespace Welrevia.Utility.Logging
{
    /// <summary>
    /// This interface represents a log sink that can forward WelreviaLogEntry objects to a log sink.
    /// </summary>
    public interface IWelreviaLogSink
    {
        /// <summary>
        /// Do the logging.
        /// </summary>
        void LogMessage(WelreviaLogEntry entry);
    }
}

namespace Welrevia.ObjectModel.Models.Utilities
{
    /// <summary>
    /// Log levels relevant for the Run Task.
    /// The value is parameter 6 of the log level.
    /// </summary>
    public enum LogLevelRun
    {
        /// <summary>
        /// Fatal error has occured (Level 0).
        /// </summary>
        Fatal = 0,

        /// <summary>
        /// An error has occured (Level 1).
        /// </summary>
        Error = 1,

        /// <summary>
        /// A warning has occured (Level 2).
        /// </summary>
        Warning = 2,

        /// <summary>
        /// Information is logged (Level 3).
        /// </summary>
        Info = 3,

        /// <summary>
        /// Even more information is logged (Level 4).
        /// </summary>
        Trace = 4
    }
}

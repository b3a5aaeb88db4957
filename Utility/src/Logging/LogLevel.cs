namespace Welrevia.Utility.Logging
{
    /// <summary>
    /// A lower value means more severe: Critical is 0 and Verbose is 4. None, at 5, lies past every
    /// real level.
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// Critical, cannot be filtered out.
        /// </summary>
        Critical = 0,
        /// <summary>
        /// May be filtered out.
        /// </summary>
        Error = 1,
        /// <summary>
        /// May be filtered out.
        /// </summary>
        Warning = 2,
        /// <summary>
        /// May be filtered out.
        /// </summary>
        Information = 3,
        /// <summary>
        /// May be filtered out.
        /// </summary>
        Verbose = 4,
        /// <summary>
        /// Lines with this level will never be logged, used to disable the logger.
        /// </summary>
        None = 5
    }
}

namespace Welrevia.Utility.Logging
{
    /// <summary>
    /// This enumeration represents a setting that allows filtering the lines to be logged
    /// from a topic perspective and to route the logline to a special components.
    /// </summary>
    public enum LogCategory
    {
        /// <summary>
        /// This setting describes a lines coming from the IVD view.
        /// </summary>
        Ivd,
        /// <summary>
        /// This setting describes a lines coming from the INSTRUMENT view.
        /// </summary>
        Instrument,
        /// <summary>
        /// This setting describes a lines coming from the USER view.
        /// </summary>
        User,
        /// <summary>
        /// This setting describes a lines coming from the VIEW namespace.
        /// </summary>
        View,
        /// <summary>
        /// This setting describes a lines coming from the APPLYINGSERVICE namespace.
        /// </summary>
        Service,
        /// <summary>
        /// This setting describes a lines coming from any PERSISTENCE (history and log) tasks.
        /// </summary>
        Persistence,
        /// <summary>
        /// This setting describes all lines not covered by one of the previous values.
        /// </summary>
        Other,
        /// <summary>
        /// This setting describes lines of general events, such as a profile saved or deleted.
        /// </summary>
        General,
        /// <summary>
        /// This setting describes lines that log a caught exception.
        /// </summary>
        Exception,
        /// <summary>
        /// This setting describes lines of errors that were tolerated, such as an invalid entry skipped.
        /// </summary>
        FaultTolerant,
    }
}

namespace Welrevia.Utility.Logging
{
    /// <summary>
    /// Main receives every line. Error selects lines by level, and each of the others selects one
    /// category.
    /// </summary>
    public enum LogDestination
    {
        /// <summary>
        /// All genuine lines get logged to this destination.
        /// </summary>
        Main,
        /// <summary>
        /// All genuine lines with level "WARNING" get logged to this destination.
        /// </summary>
        Error,
        /// <summary>
        /// All genuine lines with category "IVD" get logged to this destination.
        /// </summary>
        Ivd,
        /// <summary>
        /// All genuine lines with category "INSTRUMENT" get logged to this destination.
        /// </summary>
        Instrument,
        /// <summary>
        /// All genuine lines with category "USER" get logged to this destination.
        /// </summary>
        User,
        /// <summary>
        /// All genuine lines with category "VIEW" get logged to this destination.
        /// </summary>
        View,
        /// <summary>
        /// All genuine lines with category "SERVICE" get logged to this destination.
        /// </summary>
        Service,
        /// <summary>
        /// All genuine lines with category "PERSISTENCE" get logged to this destination.
        /// </summary>
        Persistence,
        /// <summary>
        /// All genuine lines with category "OTHER" get logged to this destination.
        /// </summary>
        Other
    }
}

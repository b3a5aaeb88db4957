namespace Welrevia.ObjectModel.BaseClasses
{
    /// <summary>
    /// How the program is configured: the validations that touch this machine's folders and positions are
    /// skipped on a secondary server.
    /// </summary>
    public static class ConfigurationProperties
    {
        /// <summary>
        /// Gets or sets a value indicating whether the program runs as a secondary server.
        /// </summary>
        public static bool IsSecondaryServer { get; set; }
    }

    /// <summary>
    /// The connection to a laboratory information management system (LIMS): while it is active, the LIMS
    /// supplies directories, plates and QC channels, and their local validations are skipped.
    /// </summary>
    public static class Lims
    {
        /// <summary>
        /// Gets or sets a value indicating whether the LIMS connection is active.
        /// </summary>
        public static bool IsActive { get; set; }
    }

    /// <summary>
    /// Names of the file system that plate identifiers must not imitate.
    /// </summary>
    public static class ApplicationConstants
    {
        /// <summary>
        /// The current folder.
        /// </summary>
        public const string CURRENT_FOLDER = ".";

        /// <summary>
        /// The parent folder.
        /// </summary>
        public const string UP_ONE_FOLDER = "..";
    }

    /// <summary>
    /// Whether the instrument retrofit (boundary markers, RNA expected peak sizes) is applied in this program.
    /// </summary>
    public static class RetrofitConstants
    {
        /// <summary>
        /// The retrofit is applied.
        /// </summary>
        public const bool RetrofitApplied = true;
    }
}

namespace Welrevia.ConfigurationUI.ConfigurationSettings
{
    using Welrevia.ObjectModel.Models.SystemSettings;

    /// <summary>
    /// The directory types (<see cref="DirectoryTableEntry.DirectoryType"/>) that the settings editor treats apart.
    /// </summary>
    internal static class DirectoryType
    {
        /// <summary>
        /// The root of the data folders, as the editor's directory table shows it.
        /// </summary>
        public const string RootData = Settings.RootData;

        /// <summary>
        /// The entry of the settings' directory table that keeps the root data path.
        /// </summary>
        public const string InstrumentLocalData = Settings.RootData;

        /// <summary>
        /// The folder of the run mode settings; a subfolder is created for each run mode.
        /// </summary>
        public const string RunMode = "Run mode";
    }
}

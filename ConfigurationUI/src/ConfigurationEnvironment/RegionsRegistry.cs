namespace Welrevia.ConfigurationUI.ConfigurationEnvironment
{
    /// <summary>
    /// The names of the regions of the configuration environment's tabs.
    /// </summary>
    public static class RegionsRegistry
    {
        /// <summary>
        /// The region of the settings editor tab.
        /// </summary>
        public const string ConfigurationSettingsEnvRegion = "ConfigurationSettingsEnvRegion";

        /// <summary>
        /// The region of the profile manager tab.
        /// </summary>
        public const string ProfileManagerEnvRegion = "ProfileManagerEnvRegion";

        /// <summary>
        /// The region of the user manager tab.
        /// </summary>
        public const string UserManagerEnvRegion = "UserManagerEnvRegion";
    }
}

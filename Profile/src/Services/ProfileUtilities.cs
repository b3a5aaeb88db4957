namespace Welrevia.Profile
{
    /// <summary>
    /// The markers that the profile services put on profile names and versions.
    /// </summary>
    public static class ProfileUtilities
    {
        /// <summary>
        /// Prefix of the name of a profile whose changes are not saved.
        /// </summary>
        public const string UnsavedChangesIndicator = "*";

        /// <summary>
        /// Prefix of the default name of a new profile that has never been saved.
        /// </summary>
        public const string NewProfileIndicator = "*";

        /// <summary>
        /// Version of a profile saved for the first time, or under a new name.
        /// </summary>
        public const string ProfileInitialVersion = "1";
    }
}

namespace Welrevia.ObjectModel.Models.UserData
{
    /// <summary>
    /// This enumeration describes the type of user settings.
    /// </summary>
    public enum SettingsType
    {
        /// <summary>
        /// General settings.
        /// </summary>
        Global,

        /// <summary>
        /// Private settings.
        /// </summary>
        Private
    }
}

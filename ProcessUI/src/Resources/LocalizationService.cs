namespace Welrevia.Infrastructure.Localization
{
    using Welrevia.ProcessUI.Resources;

    /// <summary>
    /// Looks the localized texts of the process UI up by their keys.
    /// </summary>
    public static class LocalizationService
    {
        /// <summary>
        /// Gets the localized text.
        /// </summary>
        /// <param name="key">The key of the text.</param>
        /// <returns>The text in the current UI culture.</returns>
        public static string GetString(string key)
        {
            return Labels.ResourceManager.GetString(key, Labels.Culture);
        }
    }
}

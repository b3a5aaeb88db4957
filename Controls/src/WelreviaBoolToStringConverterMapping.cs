namespace Welrevia.Controls
{
    /// <summary>
    /// Mapping between bool true and false values.
    /// </summary>
    public enum WelreviaBoolToStringConverterMapping
    {
        /// <summary>
        /// The true maps to "Yes" and the false maps to "No"
        /// </summary>
        YesNo,
    }
}

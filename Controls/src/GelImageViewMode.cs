namespace Welrevia.Controls
{
    /// <summary>
    /// The image presetation mode for gel images
    /// </summary>
    public enum GelImageViewMode
    {
        /// <summary>
        /// Normal black on white representation
        /// </summary>
        Normal,

        /// <summary>
        /// Inverted Normal black on white representation
        /// </summary>
        Invert,

        /// <summary>
        /// UV representation of gel image
        /// </summary>
        UV,
    }
}

namespace Welrevia.Profile.PrintLayout
{
    /// <summary>
    /// The style of a table entry's content: text is aligned left, numbers right.
    /// </summary>
    public enum ContentStyle
    {
        /// <summary>
        /// Text, aligned left.
        /// </summary>
        Text,

        /// <summary>
        /// A number with its unit, aligned right.
        /// </summary>
        Numeric
    }
}

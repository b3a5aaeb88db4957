namespace Welrevia.Controls
{
    /// <summary>
    /// gel image orientation (run direction) 
    /// </summary>
    public enum GelImageOrientation
    {
        /// <summary>
        /// The gel image run direction is from bottom to top where on first run result is positioned on the bottom.
        /// </summary>
        FromBottomToTop,

        /// <summary>
        /// The gel image runs from top to bottom where on first run result is positioned on the top.
        /// </summary>
        FromTopToBottom
    }
}

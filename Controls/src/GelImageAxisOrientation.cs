namespace Welrevia.Controls
{
    /// <summary>
    /// The orientations of the ticks on the horizontal axis that are displayed with the gel image
    /// </summary>
    public enum GelImageAxisOrientation
    {
        /// <summary>
        /// The axis is left of the gel image pointing to the left.
        /// </summary>
        LeftPosition,

        /// <summary>
        /// The axis is right of the gel image pointing to the right.
        /// </summary>
        RightPosition
    }
}

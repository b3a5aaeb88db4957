namespace Welrevia.Controls
{
    /// <summary>
    /// The way the electropherogram graph is drawn
    /// </summary>
    public enum ElectropherogramGraphDrawingMode
    {
        /// <summary>
        /// The graph is drawn with a normal transform
        /// </summary>
        NormalTransform = 0,

        /// <summary>
        /// The graph is drawn with a normal transform and an optimized viewport
        /// </summary>
        NormalTransformOptimizedViewport = 1,

        /// <summary>
        /// The graph is drawn by transforming each point
        /// </summary>
        PointTransform = 2,

        /// <summary>
        /// The graph is drawn by transforming each point with data reduction
        /// </summary>
        PointTransformAndDataReduction = 3
    }
}

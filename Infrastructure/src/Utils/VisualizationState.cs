namespace Welrevia.Infrastructure.Utils
{
    /// <summary>
    /// The state of a view model that <see cref="TimeRemainingEstimator"/> tracks.
    /// </summary>
    public enum VisualizationState
    {
        /// <summary>
        /// No state is known.
        /// </summary>
        Unknown
    }
}

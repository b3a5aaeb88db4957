namespace Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData
{
    /// <summary>
    /// Provides data for the event that the pressure fallback test started.
    /// </summary>
    public class PressureFallbackTestStartEventArgument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PressureFallbackTestStartEventArgument"/> class.
        /// </summary>
        /// <param name="estimatedDuration">The estimated duration (seconds).</param>
        public PressureFallbackTestStartEventArgument(int estimatedDuration)
        {
            this.EstimatedDuration = estimatedDuration;
        }

        /// <summary>
        /// Gets the estimated duration (seconds).
        /// </summary>
        public int EstimatedDuration { get; private set; }
    }
}

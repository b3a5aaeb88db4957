namespace Welrevia.ObjectModel.Models.Utilities.ProcessEventData
{
    /// <summary>
    /// Provides data for the event that an action of a method started.
    /// </summary>
    public class RunProfileActionStartedEventArgument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RunProfileActionStartedEventArgument"/> class.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="position">The position of the action.</param>
        /// <param name="duration">The expected duration (seconds).</param>
        public RunProfileActionStartedEventArgument(ActionType action, Position position, int duration)
        {
            this.Action = action;
            this.Position = position;
            this.Duration = duration;
        }

        /// <summary>
        /// Gets the action.
        /// </summary>
        public ActionType Action { get; private set; }

        /// <summary>
        /// Gets the position of the action.
        /// </summary>
        public Position Position { get; private set; }

        /// <summary>
        /// Gets the expected duration (seconds).
        /// </summary>
        public int Duration { get; private set; }
    }
}

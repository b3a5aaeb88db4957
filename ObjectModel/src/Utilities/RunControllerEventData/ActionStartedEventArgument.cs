namespace Welrevia.ObjectModel.Models.Utilities.RunControllerEventData
{
    /// <summary>
    /// Provides data for the event of the run controller that an action of a method started.
    /// </summary>
    public class ActionStartedEventArgument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ActionStartedEventArgument"/> class.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="logicalPosition">The position of the action.</param>
        /// <param name="remainingEstimatedMethodExecutionTime">The remaining estimated execution time of the method (seconds).</param>
        public ActionStartedEventArgument(ActionTypeRun action, LogicalPositionRun logicalPosition, int remainingEstimatedMethodExecutionTime)
        {
            this.Action = action;
            this.LogicalPosition = logicalPosition;
            this.RemainingEstimatedMethodExecutionTime = remainingEstimatedMethodExecutionTime;
        }

        /// <summary>
        /// Gets the action.
        /// </summary>
        public ActionTypeRun Action { get; private set; }

        /// <summary>
        /// Gets the position of the action.
        /// </summary>
        public LogicalPositionRun LogicalPosition { get; private set; }

        /// <summary>
        /// Gets the remaining estimated execution time of the method (seconds).
        /// </summary>
        public int RemainingEstimatedMethodExecutionTime { get; private set; }
    }
}

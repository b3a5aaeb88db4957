namespace Welrevia.ObjectModel.Models.Utilities.ProcessEventData
{
    using Welrevia.ObjectModel.Models.ResultData;

    /// <summary>
    /// Additional information for when the external RunStart method has finished.
    /// </summary>
    public class RunStartedEventArgument
    {
        /// <summary>
        /// Both values are fixed at construction because the setters are private. currentRunRow is
        /// stored without a null check.
        /// </summary>
        public RunStartedEventArgument(int separationTime, RunRow currentRunRow)
        {
            this.SeparationTime = separationTime;
            this.CurrentRunRow = currentRunRow;
        }

        /// <summary>
        /// Gets or sets the predicted separtion time.
        /// </summary>
        /// <value>
        /// The predicted separtion time.
        /// </value>
        public int SeparationTime { get; private set; }

        /// <summary>
        /// Gets or sets the current run row.
        /// </summary>
        /// <value>
        /// The current run row.
        /// </value>
        public RunRow CurrentRunRow { get; private set; }
    }
}

namespace Welrevia.ObjectModel.Models.Utilities.ProcessEventData
{
    /// <summary>
    /// Provides data for the event that a run profile started.
    /// </summary>
    public class RunProfileStartEventArgument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RunProfileStartEventArgument"/> class.
        /// </summary>
        /// <param name="numberOfRuns">The number of runs of the run profile.</param>
        public RunProfileStartEventArgument(int numberOfRuns)
        {
            this.NumberOfRuns = numberOfRuns;
        }

        /// <summary>
        /// Gets the number of runs of the run profile.
        /// </summary>
        public int NumberOfRuns { get; private set; }
    }
}

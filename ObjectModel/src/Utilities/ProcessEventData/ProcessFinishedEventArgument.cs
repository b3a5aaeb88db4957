namespace Welrevia.ObjectModel.Models.Utilities.ProcessEventData
{
    using System.Collections.Generic;

    /// <summary>
    /// Provides data for the event that a process finished.
    /// </summary>
    public class ProcessFinishedEventArgument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessFinishedEventArgument"/> class.
        /// </summary>
        /// <param name="resultName">The name of the result.</param>
        /// <param name="warnings">The warnings of the process.</param>
        public ProcessFinishedEventArgument(string resultName, List<string> warnings)
        {
            this.ResultName = resultName;
            this.Warnings = warnings;
        }

        /// <summary>
        /// Gets the name of the result.
        /// </summary>
        public string ResultName { get; private set; }

        /// <summary>
        /// Gets the warnings of the process.
        /// </summary>
        public List<string> Warnings { get; private set; }
    }
}

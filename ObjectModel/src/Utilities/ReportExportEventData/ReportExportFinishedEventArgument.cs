namespace Welrevia.ObjectModel.Models.Utilities.ReportExportEventData
{
    /// <summary>
    /// Provides data for the event that a report export finished.
    /// </summary>
    public class ReportExportFinishedEventArgument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportExportFinishedEventArgument"/> class.
        /// </summary>
        /// <param name="resultName">The name of the reported result.</param>
        public ReportExportFinishedEventArgument(string resultName)
        {
            this.ResultName = resultName;
        }

        /// <summary>
        /// Gets the name of the reported result.
        /// </summary>
        public string ResultName { get; private set; }
    }
}

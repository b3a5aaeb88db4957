namespace Welrevia.ObjectModel.Models.Utilities.ReportExportEventData
{
    /// <summary>
    /// Provides data for the event that a report export failed.
    /// </summary>
    public class ReportExportErrorEventArgument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportExportErrorEventArgument"/> class.
        /// </summary>
        /// <param name="errorMessage">The message that describes the error.</param>
        public ReportExportErrorEventArgument(string errorMessage)
        {
            this.ErrorMessage = errorMessage;
        }

        /// <summary>
        /// Gets the message that describes the error.
        /// </summary>
        public string ErrorMessage { get; private set; }
    }
}

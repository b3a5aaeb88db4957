namespace Welrevia.ObjectModel.Models.Utilities.ProcessEventData
{
    /// <summary>
    /// Provides data for the event that a calibration failed.
    /// </summary>
    public class CalibrationErrorEventArgument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationErrorEventArgument"/> class.
        /// </summary>
        /// <param name="errorMessage">The message that describes the error.</param>
        public CalibrationErrorEventArgument(string errorMessage)
        {
            this.ErrorMessage = errorMessage;
        }

        /// <summary>
        /// Gets the message that describes the error.
        /// </summary>
        public string ErrorMessage { get; private set; }
    }
}

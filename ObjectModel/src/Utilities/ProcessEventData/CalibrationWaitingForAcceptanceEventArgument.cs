namespace Welrevia.ObjectModel.Models.Utilities.ProcessEventData
{
    /// <summary>
    /// Provides data for the event that a calibration result waits for the user to accept it.
    /// </summary>
    public class CalibrationWaitingForAcceptanceEventArgument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationWaitingForAcceptanceEventArgument"/> class.
        /// </summary>
        /// <param name="resultName">The name of the calibration result.</param>
        public CalibrationWaitingForAcceptanceEventArgument(string resultName)
        {
            this.ResultName = resultName;
        }

        /// <summary>
        /// Gets the name of the calibration result.
        /// </summary>
        public string ResultName { get; private set; }
    }
}

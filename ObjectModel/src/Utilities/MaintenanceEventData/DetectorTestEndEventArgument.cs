namespace Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData
{
    using Welrevia.ObjectModel.Models.ResultData.QCResultData;

    /// <summary>
    /// Argument used to publish notice of a finished detector test.
    /// </summary>
    public class DetectorTestEndEventArgument
    {
        /// <summary>
        /// Gets or sets the result of detector test
        /// </summary>
        /// <value>The result of detector test</value>
        public ResultDetectorTest Result { get; set; }

        /// <summary>
        /// Gets or sets a message whether the internal state of the detector is ok
        /// </summary>
        /// <value>
        /// true if internal state of the detector is ok
        /// </value>
        public bool DetectorTestOk { get; set; }
    }
}

namespace Welrevia.ObjectModel.Models.Utilities.Analysis.CalibrationServiceEventData
{
    using Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData;

    /// <summary>
    /// Provides data for the event that the analysis of a calibration result started.
    /// </summary>
    public class CalibrationResultAnalysisStartedEventArgument : AnalysisEventArgumentBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationResultAnalysisStartedEventArgument"/> class.
        /// </summary>
        /// <param name="handleId">The analysis handle id.</param>
        public CalibrationResultAnalysisStartedEventArgument(long handleId)
            : base(handleId)
        {
        }
    }
}

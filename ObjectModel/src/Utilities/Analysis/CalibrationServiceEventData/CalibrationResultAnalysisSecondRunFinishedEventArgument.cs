using System.ComponentModel;
using Welrevia.ObjectModel.Models.ResultData.Calibration;
using Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData;

namespace Welrevia.ObjectModel.Models.Utilities.Analysis.CalibrationServiceEventData
{
    /// <summary>
    /// Event argument for a CalibrationResult containing one (first) or two runs (first and second) of a 
    /// calibration.
    /// </summary>
    [LicenseProvider(typeof(SharedLicenseProvider))]
	public class CalibrationResultAnalysisSecondRunFinishedEventArgument : CalibrationResultAnalysisRunFinishedEventArgumentBase
    {

        /// <summary>
        /// Creates a new instance of the CalibrationResultAnalysisSecondRunFinishedEventArgument.
        /// </summary>
        /// <param name="handleId">Internal handle id value</param>
        /// <param name="calibrationResult">The CalibrationResult associated with the analysis.</param>
        public CalibrationResultAnalysisSecondRunFinishedEventArgument(System.Int64 handleId,
            CalibrationResult calibrationResult)
            : base(handleId, calibrationResult)
		{
            // Runs after the base constructor, which has already validated the base type and
            // stored the result. Constructing this class therefore makes two license checks.
            LicenseManager.Validate(typeof(CalibrationResultAnalysisSecondRunFinishedEventArgument));
		}
	}
}

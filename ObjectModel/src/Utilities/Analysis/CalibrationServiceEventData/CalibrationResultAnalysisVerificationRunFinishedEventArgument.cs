using System.ComponentModel;
using Welrevia.ObjectModel.Models.ResultData.Calibration;
using Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData;

namespace Welrevia.ObjectModel.Models.Utilities.Analysis.CalibrationServiceEventData
{
    /// <summary>
    /// Event argument for a CalibrationResult whose verification run was analyzed.
    /// </summary>
    [LicenseProvider(typeof(SharedLicenseProvider))]
	public class CalibrationResultAnalysisVerificationRunFinishedEventArgument : CalibrationResultAnalysisRunFinishedEventArgumentBase
    {

        /// <summary>
        /// Creates a new instance of the CalibrationResultAnalysisVerificationRunFinishedEventArgument.
        /// </summary>
        /// <param name="handleId">Internal handle id value</param>
        /// <param name="calibrationResult">The CalibrationResult associated with the analysis.</param>
        public CalibrationResultAnalysisVerificationRunFinishedEventArgument(System.Int64 handleId,
            CalibrationResult calibrationResult)
            : base(handleId, calibrationResult)
		{
            LicenseManager.Validate(typeof(CalibrationResultAnalysisVerificationRunFinishedEventArgument));
		}
	}
}

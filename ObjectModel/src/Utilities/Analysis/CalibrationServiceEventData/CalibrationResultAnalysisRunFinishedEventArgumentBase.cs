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
	public abstract class CalibrationResultAnalysisRunFinishedEventArgumentBase : AnalysisEventArgumentBase
    {

        /// <summary>
        /// Creates a new instance of the CalibrationResultAnalysisFinishedEventArgumentBase.
        /// </summary>
        /// <param name="handleId">Internal handle id value</param>
        /// <param name="calibrationResult">The CalibrationResult associated with the analysis.</param>
        protected CalibrationResultAnalysisRunFinishedEventArgumentBase(System.Int64 handleId, CalibrationResult calibrationResult)
            : base(handleId)
		{
            // Validates the base type by name, so this check runs for every derived argument too,
            // before the derived constructor's own check.
            LicenseManager.Validate(typeof(CalibrationResultAnalysisRunFinishedEventArgumentBase));
            // Stored as passed, with no null check. There is no setter, so the result cannot be
            // swapped after construction.
            calibResult = calibrationResult;
		}

        private CalibrationResult calibResult;

        /// <summary>
        /// Gets the calibration analysis CalibrationResult
        /// </summary>
        public CalibrationResult CalibrationResult {
            get {
                return this.calibResult;
            }
        }

    }
}

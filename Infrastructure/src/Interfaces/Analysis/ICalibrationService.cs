using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.ObjectModel.Models.ResultData.Calibration;

namespace Welrevia.Infrastructure.Interfaces.Analysis
{
    /// <summary>
    /// The three calibration runs are separate calls, each returning its own handle. Nothing in
    /// this interface enforces first, second and verification order, so the caller keeps that
    /// sequence. All three share one Abort that takes the returned handle.
    /// </summary>
    public interface ICalibrationService : IService
    {

        /// <summary>
		/// Call for FirstRun Analysis of a result
		/// </summary>
		/// <param name="result">Result data to be analyzed</param>
		/// <param name="profile">Analysis instructions</param>
		/// <returns>Handle (id) of the asynchronous E&H operation called</returns>
		/// <remarks> Raises AnalysisFinishedEvent when complete</remarks>
		long AnalyzeFirstRun(CalibrationResult result, AnalysisInstructions profile);

        /// <summary>
        /// Call for Second Run Analysis of a result
        /// </summary>
        /// <param name="result">Result data to be analyzed</param>
        /// <param name="profile">Analysis instructions</param>
        /// <returns>Handle (id) of the asynchronous E&H operation called</returns>
        /// <remarks> Raises AnalysisFinishedEvent when complete</remarks>
        long AnalyzeSecondRun(CalibrationResult result, AnalysisInstructions profile);

        /// <summary>
        /// Call for Verification Run Analysis of a result
        /// </summary>
        /// <param name="result">Result data to be analyzed</param>
        /// <param name="profile">Analysis instructions</param>
        /// <returns>Handle (id) of the asynchronous E&H operation called</returns>
        /// <remarks> Raises AnalysisFinishedEvent when complete</remarks>
        long AnalyzeVerificationRun(CalibrationResult result, AnalysisInstructions profile);


        /// <summary>
        /// Call to abort one of the E&H calls (peak addition, peak removal, complete analysis)
        /// Abort Call might be treated asynchronously by Analysis Service, therefore clients
        /// should check whether Processing really has stopped (AnalysisAbortedEvent).
        /// </summary>
        /// <param name="handleId">The handle/id of the E&H operation to be aborted</param>
        void Abort(long handleId);
    }
}

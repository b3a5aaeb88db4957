using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.Composite.Events;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.ObjectModel.Models.ResultData;

namespace Welrevia.Infrastructure.Interfaces.Analysis
{
    /// <summary>
    /// Every operation here returns a long handle for its asynchronous run, and that same handle is
    /// what Abort expects. Finishing is reported through the events named in each method's remarks,
    /// not through the return value.
    /// </summary>
    public interface IAnalysisService : IService
    {
        /// <summary>
		/// Call for a complete analysis of a result
		/// </summary>
		/// <param name="result">Result data to be analyzed</param>
		/// <param name="instructions">Analysis instructions</param>
		/// <returns>Handle (id) of the asynchronous E&H operation called</returns>
		/// <remarks> Raises AnalysisFinishedEvent when complete</remarks>
		long AnalyzeResult(Result result, AnalysisInstructions instructions);

        /// <summary>
        /// Coordinates analysis of specified samples
        /// </summary>
        /// <param name="result">Result to be analyzed</param>
        /// <param name="samples">Samples to be analyzed</param>
        /// <param name="instructions">List of instructions for performing the analysis</param>
        long AnalyzeSampleList(Result result, System.Collections.Generic.List<SampleCoordinatesInResult> samples, AnalysisInstructions instructions);

        /// <summary>
		/// Call to add a peak to a run-sample
		/// </summary>
		/// <param name="sample">Run sample to be modified</param>
		/// <param name="coordinates">Sample coordinates</param>
		/// <param name="startIdx">The data point where the peak should begin</param>
		/// <param name="endIdx">The data point where the peak should end</param>
		/// <returns>Handle (id) of the asynchronous E&H operation called</returns>
		/// <remarks> Raises PeakAddedEvent when complete</remarks>
		long AddPeak(RunSample sample, SampleCoordinatesInResult coordinates, int startIdx, int endIdx);

        /// <summary>
        /// Call to delete a peak from a run-sample
        /// </summary>
        /// <param name="sample">Run sample to be modified</param>
        /// <param name="coordinates">Sample coordinate</param>
        /// <param name="peakIdx">Index of the peak to be deleted in the peak collection of the sample</param>
        /// <returns>Handle (id) of the asynchronous E&H operation called</returns>
        /// <remarks> Raises PeakRemovedEvent when complete</remarks>
        long RemovePeak(RunSample sample, SampleCoordinatesInResult coordinates, int peakIdx);

        /// <summary>
        /// Call to move the sample threshold higher or lower
        /// </summary>
        /// <param name="coordinates">Sample coordinates</param>
        /// <param name="thresholdOffset">The offset for the threshold level in RFU</param>
        /// <returns>Handle (id) of the asynchronous E&H operation called</returns>
        /// <remarks>Raises ThresholdMovedEvent when complete</remarks>
        long MoveThreshold(RunSample sample, SampleCoordinatesInResult coordinates, double thresholdOffset);

        /// <summary>
        /// Call to abort one of the E&H calls (peak addition, peak removal, complete analysis)
        /// Abort Call might be treated asynchronously by Analysis Service, therefore clients
        /// should check whether Processing really has stopped (AnalysisAbortedEvent).
        /// </summary>
        /// <param name="handleId">The handle/id of the E&H operation to be aborted</param>
        void Abort(long handleId);

        /// <summary>
        /// The Analyze methods take no user argument, so callers ask this permission separately
        /// before starting an analysis.
        /// </summary>
        bool CanUserPerformAnalysis();

        /// <summary>
        /// Abort takes only a handle and checks no user, so whether the current user may abort is
        /// queried here instead.
        /// </summary>
        bool CanUserAbortAnalysis();

        /// <summary>
        /// Call for a complete analysis of a result (for the case the result was analyzed and after some
        /// manual peak has been added/removed re-analysis is necessary. The whole analysis is not from scratch, because
        /// manual peaks have to remain).
        /// </summary>
        /// <param name="result">Result data to be analyzed</param>
        /// <returns>Handle (id) of the asynchronous E&H operation called</returns>
        /// <remarks> Raises AnalysisFinishedEvent when complete</remarks>
        [SuppressMessage("Microsoft.Naming", "CA1709", Justification = "The suggestion 'RE' does not make sense (with regards to the function content)")]
        [SuppressMessage("Microsoft.Naming", "CA1702", Justification = "The suggestion 'RE' does not make sense (with regards to the function content)")]
        long ReAnalyzeResult(Result result);
    }

}

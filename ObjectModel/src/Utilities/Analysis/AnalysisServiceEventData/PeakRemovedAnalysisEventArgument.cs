namespace Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData
{
	using Welrevia.ObjectModel.Models.ResultData;

	/// <summary>
	/// Class containing additional parameter for the <see cref="AnalysisService.PeakRemovedEvent"/>.
	/// </summary>
	public class PeakRemovedAnalysisEventArgument : AnalyzeSingleSampleArgumentBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PeakRemovedAnalysisEventArgument"/> class.
		/// </summary>
		/// <param name="handleId">The analysis handle id.</param>
		/// <param name="analyzedSample">The analyzed sample.</param>
		public PeakRemovedAnalysisEventArgument(long handleId, RunSample analyzedSample)
			: base(handleId, analyzedSample)
		{
		}
	}
}

namespace Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData
{
	using Welrevia.ObjectModel.Models.ResultData;

	/// <summary>
	/// Base class for analysis service event augments which analyze a single sample.
	/// </summary>
	public abstract class AnalyzeSingleSampleArgumentBase : AnalysisEventArgumentBase
	{
		private RunSample analyzedSample;


		/// <summary>
		/// Initializes a new instance of the <see cref="AnalyzeSingleSampleArgumentBase"/> class.
		/// </summary>
		/// <param name="handleId">The analysis handle id.</param>
		/// <param name="analyzedSample">The analyzed sample.</param>
		protected AnalyzeSingleSampleArgumentBase(long handleId, RunSample analyzedSample)
			: base(handleId)
		{
			// Stored as passed, with no null check, so handlers cannot assume AnalyzedSample is
			// set. It is readable only.
			this.analyzedSample = analyzedSample;
		}


		/// <summary>
		/// Gets the analyzed sample.
		/// </summary>
		/// <value>
		/// The analyzed sample.
		/// </value>
		public RunSample AnalyzedSample
		{
			get
			{
				return this.analyzedSample;
			}
		}
	}
}

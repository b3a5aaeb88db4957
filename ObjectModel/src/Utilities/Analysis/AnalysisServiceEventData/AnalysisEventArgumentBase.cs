namespace Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData
{
	/// <summary>
	/// Base class for analysis service event augments.
	/// </summary>
	public abstract class AnalysisEventArgumentBase
	{
		private long handleId;


		/// <summary>
		/// Initializes a new instance of the <see cref="AnalysisEventArgumentBase"/> class.
		/// </summary>
		/// <param name="handleId">The analysis handle id.</param>
		protected AnalysisEventArgumentBase(long handleId)
		{
			// The id has no setter and is fixed here. It lets a handler match the event to the
			// request that caused it.
			this.handleId = handleId;
		}


		/// <summary>
		/// Gets the analysis handle id to identify the caller request from analysis service.
		/// </summary>
		/// <value>
		/// The analysis handle id.
		/// </value>
		public long HandleId
		{
			get
			{
				return this.handleId;
			}
		}
	}
}

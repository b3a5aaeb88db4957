namespace Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData
{
    /// <summary>
    /// Provides data for the event that the analysis of a sample list finished.
    /// </summary>
    public class SampleListAnalysisFinishedEventArgument : AnalysisEventArgumentBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SampleListAnalysisFinishedEventArgument"/> class.
        /// </summary>
        /// <param name="handleId">The analysis handle id.</param>
        public SampleListAnalysisFinishedEventArgument(long handleId)
            : base(handleId)
        {
        }
    }
}

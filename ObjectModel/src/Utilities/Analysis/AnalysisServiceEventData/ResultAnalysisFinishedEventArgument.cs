namespace Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData
{
    /// <summary>
    /// Provides data for the event that the analysis of a result finished.
    /// </summary>
    public class ResultAnalysisFinishedEventArgument : AnalysisEventArgumentBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResultAnalysisFinishedEventArgument"/> class.
        /// </summary>
        /// <param name="handleId">The analysis handle id.</param>
        public ResultAnalysisFinishedEventArgument(long handleId)
            : base(handleId)
        {
        }
    }
}

namespace Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData
{
    /// <summary>
    /// Provides data for the event that the analysis of a result started.
    /// </summary>
    public class ResultAnalysisStartedEventArgument : AnalysisEventArgumentBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResultAnalysisStartedEventArgument"/> class.
        /// </summary>
        /// <param name="handleId">The analysis handle id.</param>
        public ResultAnalysisStartedEventArgument(long handleId)
            : base(handleId)
        {
        }
    }
}

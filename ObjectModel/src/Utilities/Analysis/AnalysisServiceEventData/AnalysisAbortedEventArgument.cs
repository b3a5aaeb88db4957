namespace Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData
{
    /// <summary>
    /// Provides data for the event that an analysis was aborted.
    /// </summary>
    public class AnalysisAbortedEventArgument : AnalysisEventArgumentBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AnalysisAbortedEventArgument"/> class.
        /// </summary>
        /// <param name="handleId">The analysis handle id.</param>
        public AnalysisAbortedEventArgument(long handleId)
            : base(handleId)
        {
        }
    }
}

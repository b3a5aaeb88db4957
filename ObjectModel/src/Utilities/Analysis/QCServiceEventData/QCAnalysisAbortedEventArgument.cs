namespace Welrevia.ObjectModel.Models.Utilities.Analysis.QCServiceEventData
{
    using Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData;

    /// <summary>
    /// Provides data for the event that a QC analysis was aborted.
    /// </summary>
    public class QCAnalysisAbortedEventArgument : AnalysisEventArgumentBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QCAnalysisAbortedEventArgument"/> class.
        /// </summary>
        /// <param name="handleId">The analysis handle id.</param>
        public QCAnalysisAbortedEventArgument(long handleId)
            : base(handleId)
        {
        }
    }
}

namespace Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData
{
    /// <summary>
    /// Provides data for the progress event of the analysis of a result.
    /// </summary>
    public class ResultAnalysisStatusEventArgument : AnalysisEventArgumentBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResultAnalysisStatusEventArgument"/> class.
        /// </summary>
        /// <param name="handleId">The analysis handle id.</param>
        /// <param name="analyzedSampleNumber">The number of the analyzed samples.</param>
        /// <param name="totalNumberOfSamples">The number of all samples.</param>
        public ResultAnalysisStatusEventArgument(long handleId, int analyzedSampleNumber, int totalNumberOfSamples)
            : base(handleId)
        {
            this.AnalyzedSampleNumber = analyzedSampleNumber;
            this.TotalNumberOfSamples = totalNumberOfSamples;
        }

        /// <summary>
        /// Gets the number of the analyzed samples.
        /// </summary>
        public int AnalyzedSampleNumber { get; private set; }

        /// <summary>
        /// Gets the number of all samples.
        /// </summary>
        public int TotalNumberOfSamples { get; private set; }
    }
}

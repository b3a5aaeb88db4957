namespace Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData
{
    /// <summary>
    /// Event argument for the analysis status changed event for the complete sample list.
    /// </summary>
    ///
    /// <seealso cref="Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData.AnalysisEventArgumentBase" />
    public class SampleListAnalysisStatusEventArgument : AnalysisEventArgumentBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SampleListAnalysisStatusEventArgument" /> class.
        /// </summary>
        ///
        /// <param name="handleId">The handle identifier.</param>
        /// <param name="analyzedSampleNumber">The number which indicates how many samples have
        /// been analyzed.</param>
        /// <param name="totalNumberOfSamples">The total number of samples in the current run.</param>
        public SampleListAnalysisStatusEventArgument(long handleId, int analyzedSampleNumber, int totalNumberOfSamples)
            : base(handleId)
        {
            // Both counts are stored as given, with no check that 0 <= AnalyzedSampleNumber <=
            // TotalNumberOfSamples. A consumer computing progress, for example 3 of 12 giving 25
            // percent, must itself handle a total of 0.
            this.AnalyzedSampleNumber = analyzedSampleNumber;
            this.TotalNumberOfSamples = totalNumberOfSamples;
        }

        #endregion

        /// <summary>
        /// Gets the analyzed sample number.
        /// </summary>
        ///
        /// <value>The number of the analyzed sample.</value>
        public int AnalyzedSampleNumber { get; private set; }

        /// <summary>
        /// Gets the total number of samples in the current run.
        /// </summary>
        ///
        /// <value>The total number of samples.</value>
        public int TotalNumberOfSamples { get; private set; }
    }
}

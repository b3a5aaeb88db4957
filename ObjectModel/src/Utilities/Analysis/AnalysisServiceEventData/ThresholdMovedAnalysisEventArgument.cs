namespace Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData
{
    using Welrevia.ObjectModel.Models.ResultData;

    /// <summary>
    /// This class represents additional information data to the 
    /// <see cref="AnalysisServiceEventHandler"/> event.
    /// It carries information about the sample of interest that was analyzed.
    /// </summary>
    public class ThresholdMovedAnalysisEventArgument : AnalyzeSingleSampleArgumentBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdMovedAnalysisEventArgument" /> class.
        /// </summary>
        ///
        /// <param name="handleId">The handle identifier.</param>
        /// <param name="analyzedSample">The sample that was analyzed.</param>
        public ThresholdMovedAnalysisEventArgument(long handleId, RunSample analyzedSample)
            : base(handleId, analyzedSample)
        {
        }

        #endregion
    }
}

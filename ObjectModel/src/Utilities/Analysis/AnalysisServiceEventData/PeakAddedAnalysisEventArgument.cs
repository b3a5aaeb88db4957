using System.ComponentModel;
using Welrevia.ObjectModel.Models.ResultData;

namespace Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData {
    /// <summary>
    /// Event argument for the Peak Added event
    /// </summary>
	[LicenseProvider(typeof(SharedLicenseProvider))]
	public sealed class PeakAddedAnalysisEventArgument : AnalyzeSingleSampleArgumentBase {
        /// <summary>
        /// Creates a new instance of the <see cref="PeakAddedAnalysisEventArgument"/> class.
        /// </summary>
        /// <param name="handleId">Internal handle id value</param>
        /// <param name="analyzedSample">The analyzed sample</param>
		public PeakAddedAnalysisEventArgument(System.Int64 handleId , RunSample analyzedSample)
            : base(handleId,analyzedSample)
		{
            // The base constructor has already stored the handle id and sample when this check
            // runs. If it throws, the caller never receives the instance.
            LicenseManager.Validate(typeof(PeakAddedAnalysisEventArgument));
		}
	}
}

using System;
using System.ComponentModel;
using System.Runtime;

namespace Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData {
    /// <summary>
    /// Event argument for the Analysis Sample Started event
    /// </summary>
	[LicenseProvider(typeof(SharedLicenseProvider))]
	public sealed class SampleListAnalysisStartedEventArgument : AnalysisEventArgumentBase {
        /// <summary>
        /// Creates a new instance of the <see cref="SampleListAnalysisStartedEventArgument"/> class.
        /// </summary>
        /// <param name="handleId">Internal handle id value</param>
		public SampleListAnalysisStartedEventArgument(Int64 handleId)
            : base(handleId)
		{
            // The base constructor has already run with the handle id. A LicenseException here
            // means no event argument is returned.
            LicenseManager.Validate(typeof(SampleListAnalysisStartedEventArgument));
		}
	}
}

using System.ComponentModel;
using System.Runtime;
using Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData;

namespace Welrevia.ObjectModel.Models.Utilities.Analysis.QCServiceEventData {
    /// <summary>
	/// Event argument enabling Qcresult to be returned with the notification that analysis is complete
	/// </summary>
	[LicenseProvider(typeof(SharedLicenseProvider))]
	public class QCResultAnalysisFinishedEventArgument : AnalysisEventArgumentBase {


        /// <summary>
        /// Creates a new instance of the <see cref="QCResultAnalysisFinishedEventArgument"/> class.
        /// </summary>
        /// <param name="handleId">Internal handle id value</param>
        /// <param name="result">The QC result object</param>
        public QCResultAnalysisFinishedEventArgument(System.Int64 handleId, ResultData.QCResultData.QCResult result)
            : base(handleId)
		{
            LicenseManager.Validate(typeof(QCResultAnalysisFinishedEventArgument));
            // Stored as passed, null included. The property has no setter, so the result is fixed
            // once the argument is created.
            qcResult = result;
		}

        /// <summary>
        /// Backs only the read-only Result property; nothing else in this class writes it.
        /// </summary>
        private ResultData.QCResultData.QCResult qcResult;

        /// <summary>
        /// Gets the resulting QC result
        /// </summary>
        public ResultData.QCResultData.QCResult Result {
            get {
                return this.qcResult;
            }
        }

    }
}

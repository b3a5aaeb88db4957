using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.Utility.Collections;
using WelreVia.Shared.Exceptions;
using System.ComponentModel;

namespace Welrevia.Infrastructure.Events
{
    /// <summary>
    /// Argument represents the changed positive threshold to Event Publish 
    /// in EntryPositivweThresholdDialog.
    /// </summary>
	[LicenseProvider(typeof(GlobalLicenseProvider))]
    public class PositiveThresholdChangedinEPEventArgument
    {
		/// <summary>
		/// Initialize EntryPositivweThresholdDialog with argument <paramref name="parameterSetPositiveThreshold"/>.
		/// </summary>
		/// <param name="parameterSetPositiveThreshold">
		/// ParameterSetPositiveThreshold
		/// </param>
		public PositiveThresholdChangedinEPEventArgument(WelreviaObservableList<ParameterPositiveThreshold> parameterSetPositiveThreshold)
        {
            LicenseManager.Validate(typeof(PositiveThresholdChangedinEPEventArgument));

            LicenseChecks.DoPropertyChecks();

			// The list is stored without a null check, so ParameterSetPositiveThreshold may return
			// null; subscribers must handle that case.
			this._parameterSetPositiveThreshold = parameterSetPositiveThreshold;
		}

		WelreviaObservableList<ParameterPositiveThreshold> _parameterSetPositiveThreshold;

		/// <summary>
		/// Read-only: the list reference cannot be swapped after construction, though its items can
		/// still change.
		/// </summary>
		public WelreviaObservableList<ParameterPositiveThreshold> ParameterSetPositiveThreshold
		{
			get { return _parameterSetPositiveThreshold; }
		}
    }
}

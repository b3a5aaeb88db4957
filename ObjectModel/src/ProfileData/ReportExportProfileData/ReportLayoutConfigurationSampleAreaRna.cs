using System;
using System.ComponentModel;
using System.Runtime;

namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData {
    /// <summary>
    /// DTO class containing report layout options regarding the sample header
    /// </summary>
	[Serializable()]
	[LicenseProvider(typeof(SharedLicenseProvider))]
	public class ReportLayoutConfigurationSampleAreaRna : ReportLayoutConfigurationSampleArea {
        /// <summary>
        /// Constructor for ReportLayoutConfigurationSampleAreaRna.
        /// </summary>
        public ReportLayoutConfigurationSampleAreaRna() {
         // Checks the license for this derived type. It runs only after the base class constructor
         // has finished.
         LicenseManager.Validate(typeof(ReportLayoutConfigurationSampleAreaRna));
        }

        /// <summary>
        /// Defaults to false, so the RNA result row stays hidden unless this is set.
        /// </summary>
        private bool showRnaResultRow;

        /// <summary>
        /// The value if the result row with the calculated RNA value should be shown or not.
        /// </summary>
        public bool ShowRnaResultRow {
            get { return showRnaResultRow; }
            set {
                if (showRnaResultRow != value) {
                    showRnaResultRow = value;
                    OnPropertyChanged("ShowRnaResultRow");
                }
            }
        }
	}
}

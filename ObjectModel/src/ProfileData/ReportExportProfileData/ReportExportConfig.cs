using System;
using System.ComponentModel;
using System.Runtime;
using Welrevia.ObjectModel.BaseClasses;

namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData {
    /// <summary>
    /// DTO class containing the settings for exporting reports.
    /// </summary>
	[Serializable()]
	[LicenseProvider(typeof(SharedLicenseProvider))]
	public class ReportExportConfig : ModelBase {

        /// <summary>
        /// Creates a new instance of the inner configuration objects.
        /// </summary>
        public ReportExportConfig() {
            // Runs before any section is allocated, so a failed license check leaves nothing half
            // built.
            LicenseManager.Validate(typeof(ReportExportConfig));
            // Only three of the five sections are created here. The overview content and sample
            // area stay null until assigned, so readers must allow for null on those two.
            reportPeakTableLayoutConfiguration = new ReportPeakTableLayoutConfiguration();
            reportLayoutConfigurationOverviewHeader = new ReportLayoutConfigurationOverviewHeader();
            reportLayoutConfigurationSampleHeader = new ReportLayoutConfigurationSampleHeader();
        }

        private ReportPeakTableLayoutConfiguration reportPeakTableLayoutConfiguration;
        private ReportLayoutConfigurationOverviewHeader reportLayoutConfigurationOverviewHeader;
        private ReportLayoutConfigurationSampleHeader reportLayoutConfigurationSampleHeader;
        private ReportLayoutConfigurationOverviewContent reportLayoutConfigurationOverviewContent;
        /// <summary>
        /// Typed as the base sample area, so it can hold a derived variant, such as the RNA one
        /// that adds a result-row flag.
        /// </summary>
        private ReportLayoutConfigurationSampleArea reportLayoutConfigurationSampleArea;

        /// <summary>
        /// Gets or sets the <see cref="Reports.ReportPeakTableLayoutConfiguration" /> used in reports.
        /// </summary>
        public ReportPeakTableLayoutConfiguration ReportPeakTableLayoutConfiguration {
            get { return reportPeakTableLayoutConfiguration; }
            set {
                // Null is accepted and replaces the instance created by the constructor. It raises
                // a change notification like any other new value.
                if (reportPeakTableLayoutConfiguration != value) {
                    reportPeakTableLayoutConfiguration = value;
                    OnPropertyChanged("ReportPeakTableLayoutConfiguration");
                }
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="Reports.ReportLayoutConfigurationOverviewHeader" /> used in reports.
        /// </summary>
        public ReportLayoutConfigurationOverviewHeader ReportLayoutConfigurationOverviewHeader {
            get { return reportLayoutConfigurationOverviewHeader; }
            set {
                if (reportLayoutConfigurationOverviewHeader != value) {
                    reportLayoutConfigurationOverviewHeader = value;
                    OnPropertyChanged("ReportLayoutConfigurationOverviewHeader");
                }
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="Reports.ReportLayoutConfigurationSampleHeader" /> used in reports.
        /// </summary>
        public ReportLayoutConfigurationSampleHeader ReportLayoutConfigurationSampleHeader {
            get { return reportLayoutConfigurationSampleHeader; }
            set {
                if (reportLayoutConfigurationSampleHeader != value) {
                    reportLayoutConfigurationSampleHeader = value;
                    OnPropertyChanged("ReportLayoutConfigurationSampleHeader");
                }
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="Reports.ReportLayoutConfigurationOverviewContent" /> used in reports.
        /// </summary>
        public ReportLayoutConfigurationOverviewContent ReportLayoutConfigurationOverviewContent {
            get {
                return reportLayoutConfigurationOverviewContent;
            }
            set {
                if (reportLayoutConfigurationOverviewContent != value) {
                    reportLayoutConfigurationOverviewContent = value;
                    OnPropertyChanged("ReportLayoutConfigurationOverviewContent");
                }
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="Reports.ReportLayoutConfigurationSampleArea" /> used in reports.
        /// </summary>
        public ReportLayoutConfigurationSampleArea ReportLayoutConfigurationSampleArea {
            get {
                return reportLayoutConfigurationSampleArea;
            }
            set {
                if (reportLayoutConfigurationSampleArea != value) {
                    reportLayoutConfigurationSampleArea = value;
                    OnPropertyChanged("ReportLayoutConfigurationSampleArea");
                }
            }
        }


		/// <summary>
		/// Return a copy of this object with copies of all contained objects
		/// </summary>
		/// <returns>A deep copy of this object</returns>
		public ReportExportConfig DeepClone()
		{
            // Whether the sections are copied or shared with the source depends on Clone, not on
            // this method. The cast throws InvalidCastException if Clone returns another type.
            return (ReportExportConfig)Clone();
        }
	}
}

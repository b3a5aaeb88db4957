using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData
{
    /// <summary>
    /// stores the information regarding Report Configuration settings as seen on GUI
    /// contains a flag to switch off/on the reporting itself and
    /// contains another two flags if user wants to export PDF, RTF or both
    /// Defines the object which stores the information regarding Report Configuration settings
    /// </summary>
    [Serializable()]
    [LicenseProvider(typeof(SharedLicenseProvider))]
    public class ReportConfiguration : ModelBase
    {
        private bool reportAsPdf;
        private bool reportAsRtf;
        private bool showDisplayReport;
        private bool showPrintReport;
        private string reportDirectorySetting;
        private ReportExportConfig reportExportConfigForReport;
        public ReportConfiguration()
            : base()
        {

            reportExportConfigForReport = new ReportExportConfig();

        }
        /// <summary>
        /// Gets or sets value for exporting report as pdf 
        /// </summary>
        public bool ReportAsPdf
        {
            get { return reportAsPdf; }
            set
            {
                if (reportAsPdf != value)
                {
                    reportAsPdf = value;
                    OnPropertyChanged(() => this.ReportAsPdf);
                }
            }
        }

        /// <summary>
        /// Gets or sets value for Displaying a report in the system use case when the user clicks the "Print" button.  
        /// </summary>
        public bool ShowDisplayReport
        {
            get { return showDisplayReport; }
            set
            {
                if (showDisplayReport != value)
                {
                    showDisplayReport = value;
                    OnPropertyChanged(() => this.ShowDisplayReport);
                }
            }
        }

        /// <summary>
        /// Gets or sets value for Printing a report in the system use case when the user clicks the "Print" button.
        /// </summary>
        public bool ShowPrintReport
        {
            get { return showPrintReport; }
            set
            {
                if (showPrintReport != value)
                {
                    showPrintReport = value;
                    OnPropertyChanged(() => this.ShowPrintReport);
                }
            }
        }

        /// <summary>
        /// Gets or sets value for exporting report as rtf
        /// </summary>
        public bool ReportAsRtf
        {
            get { return reportAsRtf; }
            set
            {
                if (reportAsRtf != value)
                {
                    reportAsRtf = value;
                    OnPropertyChanged(() => this.ReportAsRtf);
                }
            }
        }

        /// <summary>
        /// Gets or sets value for exporting report folder location
        /// </summary>
        public string ReportDirectorySetting
        {
            get { return reportDirectorySetting; }
            set
            {
                if (reportDirectorySetting != value)
                {
                    reportDirectorySetting = value;
                    OnPropertyChanged(() => this.ReportDirectorySetting);
                }
            }
        }

        /// <summary>
        /// Gets or sets the ReportExportConfigForReport
        /// </summary>
        /// <value>The ReportExportConfigForReport.</value>
        public ReportExportConfig ReportExportConfigForReport
        {
            get { return reportExportConfigForReport; }
            set
            {
                if (reportExportConfigForReport != value)
                {
                    reportExportConfigForReport = value;
                    OnPropertyChanged(() => this.ReportExportConfigForReport);
                }
            }
        }

        #region Public Methods

        /// <summary>
        /// Deep clone.
        /// </summary>
        /// <returns>ReportConfiguration</returns>
        public ReportConfiguration DeepClone()
        {
            return (ReportConfiguration)Clone();
        }
        #endregion
    }
}

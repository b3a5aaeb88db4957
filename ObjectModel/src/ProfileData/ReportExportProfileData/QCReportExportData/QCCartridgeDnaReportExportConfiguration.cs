namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData.QCReportExportData
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// The report of a DNA cartridge QC run.
    /// </summary>
    [Serializable]
    public class QCCartridgeDnaReportExportConfiguration : ReportExportProfileContent
    {
        private QCCartridgeReportExportConfiguration cartridgeReportExportConfiguration;
        private bool showPeakResolution;

        /// <summary>
        /// Initializes a new instance of the <see cref="QCCartridgeDnaReportExportConfiguration"/> class.
        /// </summary>
        public QCCartridgeDnaReportExportConfiguration()
        {
            this.cartridgeReportExportConfiguration = new QCCartridgeReportExportConfiguration();
        }

        /// <summary>
        /// Gets or sets the fields that every cartridge QC report shows.
        /// </summary>
        public QCCartridgeReportExportConfiguration CartridgeReportExportConfiguration
        {
            get { return this.cartridgeReportExportConfiguration; }

            set
            {
                if (this.cartridgeReportExportConfiguration != value)
                {
                    this.cartridgeReportExportConfiguration = value;
                    this.OnPropertyChanged("CartridgeReportExportConfiguration");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the peak resolution is shown.
        /// </summary>
        public bool ShowPeakResolution
        {
            get { return this.showPeakResolution; }

            set
            {
                if (this.showPeakResolution != value)
                {
                    this.showPeakResolution = value;
                    this.OnPropertyChanged("ShowPeakResolution");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="QCCartridgeDnaReportExportConfiguration"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public new QCCartridgeDnaReportExportConfiguration DeepClone()
        {
            return (QCCartridgeDnaReportExportConfiguration)this.Clone();
        }
    }
}

namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData.QCReportExportData
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// The report of an RNA cartridge QC run.
    /// </summary>
    [Serializable]
    public class QCCartridgeRnaReportExportConfiguration : ReportExportProfileContent
    {
        private QCCartridgeReportExportConfiguration cartridgeReportExportConfiguration;
        private bool show28S18SRatio;

        /// <summary>
        /// Initializes a new instance of the <see cref="QCCartridgeRnaReportExportConfiguration"/> class.
        /// </summary>
        public QCCartridgeRnaReportExportConfiguration()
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
        /// Gets or sets a value indicating whether the 28S/18S ratio is shown.
        /// </summary>
        public bool Show28S18SRatio
        {
            get { return this.show28S18SRatio; }

            set
            {
                if (this.show28S18SRatio != value)
                {
                    this.show28S18SRatio = value;
                    this.OnPropertyChanged("Show28S18SRatio");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="QCCartridgeRnaReportExportConfiguration"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public new QCCartridgeRnaReportExportConfiguration DeepClone()
        {
            return (QCCartridgeRnaReportExportConfiguration)this.Clone();
        }
    }
}

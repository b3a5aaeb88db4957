namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// What the export of a result writes.
    /// </summary>
    [Serializable]
    public class ExportConfiguration : ModelBase
    {
        private bool exportResultAsXml;
        private bool exportResultAsCsv;
        private bool exportRawDataAsXml;
        private bool exportRawDataAsCsv;
        private ReportExportConfig reportExportConfigForExport;
        private SeparatePublicationConfiguration separatePublicationConfiguration;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportConfiguration"/> class.
        /// </summary>
        public ExportConfiguration()
        {
            this.reportExportConfigForExport = new ReportExportConfig();
        }

        /// <summary>
        /// Gets or sets a value indicating whether the result is exported as XML.
        /// </summary>
        public bool ExportResultAsXml
        {
            get { return this.exportResultAsXml; }

            set
            {
                if (this.exportResultAsXml != value)
                {
                    this.exportResultAsXml = value;
                    this.OnPropertyChanged("ExportResultAsXml");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the result is exported as CSV.
        /// </summary>
        public bool ExportResultAsCsv
        {
            get { return this.exportResultAsCsv; }

            set
            {
                if (this.exportResultAsCsv != value)
                {
                    this.exportResultAsCsv = value;
                    this.OnPropertyChanged("ExportResultAsCsv");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the raw data are exported as XML.
        /// </summary>
        public bool ExportRawDataAsXml
        {
            get { return this.exportRawDataAsXml; }

            set
            {
                if (this.exportRawDataAsXml != value)
                {
                    this.exportRawDataAsXml = value;
                    this.OnPropertyChanged("ExportRawDataAsXml");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the raw data are exported as CSV.
        /// </summary>
        public bool ExportRawDataAsCsv
        {
            get { return this.exportRawDataAsCsv; }

            set
            {
                if (this.exportRawDataAsCsv != value)
                {
                    this.exportRawDataAsCsv = value;
                    this.OnPropertyChanged("ExportRawDataAsCsv");
                }
            }
        }

        /// <summary>
        /// Gets or sets the layout of the exported report.
        /// </summary>
        public ReportExportConfig ReportExportConfigForExport
        {
            get { return this.reportExportConfigForExport; }

            set
            {
                if (this.reportExportConfigForExport != value)
                {
                    this.reportExportConfigForExport = value;
                    this.OnPropertyChanged("ReportExportConfigForExport");
                }
            }
        }

        /// <summary>
        /// Gets or sets the configuration of the separate publication.
        /// </summary>
        public SeparatePublicationConfiguration SeparatePublicationConfiguration
        {
            get { return this.separatePublicationConfiguration; }

            set
            {
                if (this.separatePublicationConfiguration != value)
                {
                    this.separatePublicationConfiguration = value;
                    this.OnPropertyChanged("SeparatePublicationConfiguration");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="ExportConfiguration"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public ExportConfiguration DeepClone()
        {
            return (ExportConfiguration)this.Clone();
        }
    }
}

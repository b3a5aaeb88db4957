namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData.QCReportExportData
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// The report of an instrument QC run.
    /// </summary>
    [Serializable]
    public class QCInstReportExportConfiguration : ReportExportProfileContent
    {
        private QCReportExportConfigurationCommon reportExportConfigurationCommon;
        private bool showBackgroundPeaktoPeakNoise;
        private bool showBaselineValue;
        private bool showSaturationLimit;

        /// <summary>
        /// Initializes a new instance of the <see cref="QCInstReportExportConfiguration"/> class.
        /// </summary>
        public QCInstReportExportConfiguration()
        {
            this.reportExportConfigurationCommon = new QCReportExportConfigurationCommon();
        }

        /// <summary>
        /// Gets or sets the fields that every QC report shows.
        /// </summary>
        public QCReportExportConfigurationCommon ReportExportConfigurationCommon
        {
            get { return this.reportExportConfigurationCommon; }

            set
            {
                if (this.reportExportConfigurationCommon != value)
                {
                    this.reportExportConfigurationCommon = value;
                    this.OnPropertyChanged("ReportExportConfigurationCommon");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the background peak to peak noise is shown.
        /// </summary>
        public bool ShowBackgroundPeaktoPeakNoise
        {
            get { return this.showBackgroundPeaktoPeakNoise; }

            set
            {
                if (this.showBackgroundPeaktoPeakNoise != value)
                {
                    this.showBackgroundPeaktoPeakNoise = value;
                    this.OnPropertyChanged("ShowBackgroundPeaktoPeakNoise");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the baseline value is shown.
        /// </summary>
        public bool ShowBaselineValue
        {
            get { return this.showBaselineValue; }

            set
            {
                if (this.showBaselineValue != value)
                {
                    this.showBaselineValue = value;
                    this.OnPropertyChanged("ShowBaselineValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the saturation limit is shown.
        /// </summary>
        public bool ShowSaturationLimit
        {
            get { return this.showSaturationLimit; }

            set
            {
                if (this.showSaturationLimit != value)
                {
                    this.showSaturationLimit = value;
                    this.OnPropertyChanged("ShowSaturationLimit");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="QCInstReportExportConfiguration"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public new QCInstReportExportConfiguration DeepClone()
        {
            return (QCInstReportExportConfiguration)this.Clone();
        }
    }
}

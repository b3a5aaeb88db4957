namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData
{
    using System;
    using System.Xml.Serialization;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// The sample area of a report.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(ReportLayoutConfigurationSampleAreaRna))]
    public class ReportLayoutConfigurationSampleArea : ModelBase
    {
        private bool showResultTable;
        private bool showTotalConcentration;
        private bool showAnalysisParameter;
        private bool showElectropherogram;
        private bool showGel;
        private bool showReferenceMarkerTable;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportLayoutConfigurationSampleArea"/> class.
        /// </summary>
        public ReportLayoutConfigurationSampleArea()
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether the result table is shown.
        /// </summary>
        public bool ShowResultTable
        {
            get { return this.showResultTable; }

            set
            {
                if (this.showResultTable != value)
                {
                    this.showResultTable = value;
                    this.OnPropertyChanged("ShowResultTable");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the total concentration is shown.
        /// </summary>
        public bool ShowTotalConcentration
        {
            get { return this.showTotalConcentration; }

            set
            {
                if (this.showTotalConcentration != value)
                {
                    this.showTotalConcentration = value;
                    this.OnPropertyChanged("ShowTotalConcentration");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the analysis parameters is shown.
        /// </summary>
        public bool ShowAnalysisParameter
        {
            get { return this.showAnalysisParameter; }

            set
            {
                if (this.showAnalysisParameter != value)
                {
                    this.showAnalysisParameter = value;
                    this.OnPropertyChanged("ShowAnalysisParameter");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the electropherogram of the sample is shown.
        /// </summary>
        public bool ShowElectropherogram
        {
            get { return this.showElectropherogram; }

            set
            {
                if (this.showElectropherogram != value)
                {
                    this.showElectropherogram = value;
                    this.OnPropertyChanged("ShowElectropherogram");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the gel image of the sample is shown.
        /// </summary>
        public bool ShowGel
        {
            get { return this.showGel; }

            set
            {
                if (this.showGel != value)
                {
                    this.showGel = value;
                    this.OnPropertyChanged("ShowGel");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the reference marker table is shown.
        /// </summary>
        public bool ShowReferenceMarkerTable
        {
            get { return this.showReferenceMarkerTable; }

            set
            {
                if (this.showReferenceMarkerTable != value)
                {
                    this.showReferenceMarkerTable = value;
                    this.OnPropertyChanged("ShowReferenceMarkerTable");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="ReportLayoutConfigurationSampleArea"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public ReportLayoutConfigurationSampleArea DeepClone()
        {
            return (ReportLayoutConfigurationSampleArea)this.Clone();
        }
    }
}

namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData
{
    using System;

    /// <summary>
    /// The content of the overview of a DNA report.
    /// </summary>
    [Serializable]
    public class ReportLayoutConfigurationOverviewContentDna : ReportLayoutConfigurationOverviewContent
    {
        private bool showBinaryPeakResultTable;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportLayoutConfigurationOverviewContentDna"/> class.
        /// </summary>
        public ReportLayoutConfigurationOverviewContentDna()
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether the binary peak result table is shown.
        /// </summary>
        public bool ShowBinaryPeakResultTable
        {
            get { return this.showBinaryPeakResultTable; }

            set
            {
                if (this.showBinaryPeakResultTable != value)
                {
                    this.showBinaryPeakResultTable = value;
                    this.OnPropertyChanged("ShowBinaryPeakResultTable");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="ReportLayoutConfigurationOverviewContentDna"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public new ReportLayoutConfigurationOverviewContentDna DeepClone()
        {
            return (ReportLayoutConfigurationOverviewContentDna)this.Clone();
        }
    }
}

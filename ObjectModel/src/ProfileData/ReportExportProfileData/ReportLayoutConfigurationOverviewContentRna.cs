namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData
{
    using System;

    /// <summary>
    /// The content of the overview of an RNA report.
    /// </summary>
    [Serializable]
    public class ReportLayoutConfigurationOverviewContentRna : ReportLayoutConfigurationOverviewContent
    {
        private bool showRnaResultTable;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportLayoutConfigurationOverviewContentRna"/> class.
        /// </summary>
        public ReportLayoutConfigurationOverviewContentRna()
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether the RNA result table is shown.
        /// </summary>
        public bool ShowRnaResultTable
        {
            get { return this.showRnaResultTable; }

            set
            {
                if (this.showRnaResultTable != value)
                {
                    this.showRnaResultTable = value;
                    this.OnPropertyChanged("ShowRnaResultTable");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="ReportLayoutConfigurationOverviewContentRna"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public new ReportLayoutConfigurationOverviewContentRna DeepClone()
        {
            return (ReportLayoutConfigurationOverviewContentRna)this.Clone();
        }
    }
}

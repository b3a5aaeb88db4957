namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData
{
    using System;
    using System.Xml.Serialization;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// The content of the overview of a report.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(ReportLayoutConfigurationOverviewContentDna))]
    [XmlInclude(typeof(ReportLayoutConfigurationOverviewContentRna))]
    public class ReportLayoutConfigurationOverviewContent : ModelBase
    {
        private bool showGelOverview;
        private bool showElectropherogramOverview;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportLayoutConfigurationOverviewContent"/> class.
        /// </summary>
        public ReportLayoutConfigurationOverviewContent()
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether the gel overview is shown.
        /// </summary>
        public bool ShowGelOverview
        {
            get { return this.showGelOverview; }

            set
            {
                if (this.showGelOverview != value)
                {
                    this.showGelOverview = value;
                    this.OnPropertyChanged("ShowGelOverview");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the electropherogram overview is shown.
        /// </summary>
        public bool ShowElectropherogramOverview
        {
            get { return this.showElectropherogramOverview; }

            set
            {
                if (this.showElectropherogramOverview != value)
                {
                    this.showElectropherogramOverview = value;
                    this.OnPropertyChanged("ShowElectropherogramOverview");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="ReportLayoutConfigurationOverviewContent"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public ReportLayoutConfigurationOverviewContent DeepClone()
        {
            return (ReportLayoutConfigurationOverviewContent)this.Clone();
        }
    }
}

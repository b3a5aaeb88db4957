namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// The layout of the gel overview of a report.
    /// </summary>
    [Serializable]
    public class ReportLayoutGelOverviewConfiguration : ModelBase
    {
        private bool showIndividualScaling;
        private GelImageArrangement gelOverviewImageArrangement;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportLayoutGelOverviewConfiguration"/> class.
        /// </summary>
        public ReportLayoutGelOverviewConfiguration()
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether each lane is scaled individually.
        /// </summary>
        public bool ShowIndividualScaling
        {
            get { return this.showIndividualScaling; }

            set
            {
                if (this.showIndividualScaling != value)
                {
                    this.showIndividualScaling = value;
                    this.OnPropertyChanged("ShowIndividualScaling");
                }
            }
        }

        /// <summary>
        /// Gets or sets the arrangement of the gel image.
        /// </summary>
        public GelImageArrangement GelOverviewImageArrangement
        {
            get { return this.gelOverviewImageArrangement; }

            set
            {
                if (this.gelOverviewImageArrangement != value)
                {
                    this.gelOverviewImageArrangement = value;
                    this.OnPropertyChanged("GelOverviewImageArrangement");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="ReportLayoutGelOverviewConfiguration"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public ReportLayoutGelOverviewConfiguration DeepClone()
        {
            return (ReportLayoutGelOverviewConfiguration)this.Clone();
        }
    }
}

namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// The header of the overview of a report.
    /// </summary>
    [Serializable]
    public class ReportLayoutConfigurationOverviewHeader : ModelBase
    {
        private bool showExperimentPlateComment;
        private bool showUserId;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportLayoutConfigurationOverviewHeader"/> class.
        /// </summary>
        public ReportLayoutConfigurationOverviewHeader()
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether the comment of the experiment plate is shown.
        /// </summary>
        public bool ShowExperimentPlateComment
        {
            get { return this.showExperimentPlateComment; }

            set
            {
                if (this.showExperimentPlateComment != value)
                {
                    this.showExperimentPlateComment = value;
                    this.OnPropertyChanged("ShowExperimentPlateComment");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user is shown.
        /// </summary>
        public bool ShowUserId
        {
            get { return this.showUserId; }

            set
            {
                if (this.showUserId != value)
                {
                    this.showUserId = value;
                    this.OnPropertyChanged("ShowUserId");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="ReportLayoutConfigurationOverviewHeader"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public ReportLayoutConfigurationOverviewHeader DeepClone()
        {
            return (ReportLayoutConfigurationOverviewHeader)this.Clone();
        }
    }
}

namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// The header of the sample area of a report.
    /// </summary>
    [Serializable]
    public class ReportLayoutConfigurationSampleHeader : ModelBase
    {
        private bool showExperimentPlateComment;
        private bool showMethodName;
        private bool showMethodSampleInjectionTime;
        private bool showMethodSampleInjectionVoltage;
        private bool showMethodSeparationTime;
        private bool showMethodSeparationVoltage;
        private bool showRiseTime;
        private bool showSampleInfo;
        private bool showSampleInjectionTime;
        private bool showSeparationTime;
        private bool showUserId;
        private bool showCartridgeExpiryDate;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportLayoutConfigurationSampleHeader"/> class.
        /// </summary>
        public ReportLayoutConfigurationSampleHeader()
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
        /// Gets or sets a value indicating whether the name of the method is shown.
        /// </summary>
        public bool ShowMethodName
        {
            get { return this.showMethodName; }

            set
            {
                if (this.showMethodName != value)
                {
                    this.showMethodName = value;
                    this.OnPropertyChanged("ShowMethodName");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the sample injection time of the method is shown.
        /// </summary>
        public bool ShowMethodSampleInjectionTime
        {
            get { return this.showMethodSampleInjectionTime; }

            set
            {
                if (this.showMethodSampleInjectionTime != value)
                {
                    this.showMethodSampleInjectionTime = value;
                    this.OnPropertyChanged("ShowMethodSampleInjectionTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the sample injection voltage of the method is shown.
        /// </summary>
        public bool ShowMethodSampleInjectionVoltage
        {
            get { return this.showMethodSampleInjectionVoltage; }

            set
            {
                if (this.showMethodSampleInjectionVoltage != value)
                {
                    this.showMethodSampleInjectionVoltage = value;
                    this.OnPropertyChanged("ShowMethodSampleInjectionVoltage");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the separation time of the method is shown.
        /// </summary>
        public bool ShowMethodSeparationTime
        {
            get { return this.showMethodSeparationTime; }

            set
            {
                if (this.showMethodSeparationTime != value)
                {
                    this.showMethodSeparationTime = value;
                    this.OnPropertyChanged("ShowMethodSeparationTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the separation voltage of the method is shown.
        /// </summary>
        public bool ShowMethodSeparationVoltage
        {
            get { return this.showMethodSeparationVoltage; }

            set
            {
                if (this.showMethodSeparationVoltage != value)
                {
                    this.showMethodSeparationVoltage = value;
                    this.OnPropertyChanged("ShowMethodSeparationVoltage");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the rise time is shown.
        /// </summary>
        public bool ShowRiseTime
        {
            get { return this.showRiseTime; }

            set
            {
                if (this.showRiseTime != value)
                {
                    this.showRiseTime = value;
                    this.OnPropertyChanged("ShowRiseTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the sample information is shown.
        /// </summary>
        public bool ShowSampleInfo
        {
            get { return this.showSampleInfo; }

            set
            {
                if (this.showSampleInfo != value)
                {
                    this.showSampleInfo = value;
                    this.OnPropertyChanged("ShowSampleInfo");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the sample injection time of the run is shown.
        /// </summary>
        public bool ShowSampleInjectionTime
        {
            get { return this.showSampleInjectionTime; }

            set
            {
                if (this.showSampleInjectionTime != value)
                {
                    this.showSampleInjectionTime = value;
                    this.OnPropertyChanged("ShowSampleInjectionTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the separation time of the run is shown.
        /// </summary>
        public bool ShowSeparationTime
        {
            get { return this.showSeparationTime; }

            set
            {
                if (this.showSeparationTime != value)
                {
                    this.showSeparationTime = value;
                    this.OnPropertyChanged("ShowSeparationTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user who processed the sample is shown.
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
        /// Gets or sets a value indicating whether the expiry date of the cartridge is shown.
        /// </summary>
        public bool ShowCartridgeExpiryDate
        {
            get { return this.showCartridgeExpiryDate; }

            set
            {
                if (this.showCartridgeExpiryDate != value)
                {
                    this.showCartridgeExpiryDate = value;
                    this.OnPropertyChanged("ShowCartridgeExpiryDate");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="ReportLayoutConfigurationSampleHeader"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public ReportLayoutConfigurationSampleHeader DeepClone()
        {
            return (ReportLayoutConfigurationSampleHeader)this.Clone();
        }
    }
}

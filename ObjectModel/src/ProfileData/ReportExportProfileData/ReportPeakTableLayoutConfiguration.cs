namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// The columns that the peak table of a report shows.
    /// </summary>
    [Serializable]
    public class ReportPeakTableLayoutConfiguration : ModelBase
    {
        private bool showSize;
        private bool showConcentration;
        private bool showHeight;
        private bool showHeightPercent;
        private bool showNormalizedArea;
        private bool showNormalizedAreaPercent;
        private bool showResolution;
        private bool showRatioNormalizedArea;
        private bool showTime;
        private bool showReltime;
        private bool showStart;
        private bool showEnd;
        private bool showArea;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportPeakTableLayoutConfiguration"/> class.
        /// </summary>
        public ReportPeakTableLayoutConfiguration()
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether the size column is shown.
        /// </summary>
        public bool ShowSize
        {
            get { return this.showSize; }

            set
            {
                if (this.showSize != value)
                {
                    this.showSize = value;
                    this.OnPropertyChanged("ShowSize");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the concentration column is shown.
        /// </summary>
        public bool ShowConcentration
        {
            get { return this.showConcentration; }

            set
            {
                if (this.showConcentration != value)
                {
                    this.showConcentration = value;
                    this.OnPropertyChanged("ShowConcentration");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the height column is shown.
        /// </summary>
        public bool ShowHeight
        {
            get { return this.showHeight; }

            set
            {
                if (this.showHeight != value)
                {
                    this.showHeight = value;
                    this.OnPropertyChanged("ShowHeight");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the height percent column is shown.
        /// </summary>
        public bool ShowHeightPercent
        {
            get { return this.showHeightPercent; }

            set
            {
                if (this.showHeightPercent != value)
                {
                    this.showHeightPercent = value;
                    this.OnPropertyChanged("ShowHeightPercent");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the normalized area column is shown.
        /// </summary>
        public bool ShowNormalizedArea
        {
            get { return this.showNormalizedArea; }

            set
            {
                if (this.showNormalizedArea != value)
                {
                    this.showNormalizedArea = value;
                    this.OnPropertyChanged("ShowNormalizedArea");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the normalized area percent column is shown.
        /// </summary>
        public bool ShowNormalizedAreaPercent
        {
            get { return this.showNormalizedAreaPercent; }

            set
            {
                if (this.showNormalizedAreaPercent != value)
                {
                    this.showNormalizedAreaPercent = value;
                    this.OnPropertyChanged("ShowNormalizedAreaPercent");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the resolution column is shown.
        /// </summary>
        public bool ShowResolution
        {
            get { return this.showResolution; }

            set
            {
                if (this.showResolution != value)
                {
                    this.showResolution = value;
                    this.OnPropertyChanged("ShowResolution");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the ratio of the normalized area column is shown.
        /// </summary>
        public bool ShowRatioNormalizedArea
        {
            get { return this.showRatioNormalizedArea; }

            set
            {
                if (this.showRatioNormalizedArea != value)
                {
                    this.showRatioNormalizedArea = value;
                    this.OnPropertyChanged("ShowRatioNormalizedArea");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the time column is shown.
        /// </summary>
        public bool ShowTime
        {
            get { return this.showTime; }

            set
            {
                if (this.showTime != value)
                {
                    this.showTime = value;
                    this.OnPropertyChanged("ShowTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the relative time column is shown.
        /// </summary>
        public bool ShowReltime
        {
            get { return this.showReltime; }

            set
            {
                if (this.showReltime != value)
                {
                    this.showReltime = value;
                    this.OnPropertyChanged("ShowReltime");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the start column is shown.
        /// </summary>
        public bool ShowStart
        {
            get { return this.showStart; }

            set
            {
                if (this.showStart != value)
                {
                    this.showStart = value;
                    this.OnPropertyChanged("ShowStart");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the end column is shown.
        /// </summary>
        public bool ShowEnd
        {
            get { return this.showEnd; }

            set
            {
                if (this.showEnd != value)
                {
                    this.showEnd = value;
                    this.OnPropertyChanged("ShowEnd");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the area column is shown.
        /// </summary>
        public bool ShowArea
        {
            get { return this.showArea; }

            set
            {
                if (this.showArea != value)
                {
                    this.showArea = value;
                    this.OnPropertyChanged("ShowArea");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="ReportPeakTableLayoutConfiguration"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public ReportPeakTableLayoutConfiguration DeepClone()
        {
            return (ReportPeakTableLayoutConfiguration)this.Clone();
        }
    }
}

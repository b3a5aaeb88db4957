namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    using System;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Resources;

    /// <summary>
    /// The expected RNA peaks with the times estimated for them in a marker run.
    /// </summary>
    [Serializable]
    public class RnaExpectedPeaksWithTimes : ModelBase
    {
        private RnaExpectedPeaks rnaExpectedPeaks;
        private double alignmentMarkerEstimatedAbsoluteTime;
        private double peak18SEstimatedReltime;
        private double peak28SEstimatedReltime;

        /// <summary>
        /// Initializes a new instance of the <see cref="RnaExpectedPeaksWithTimes"/> class.
        /// </summary>
        public RnaExpectedPeaksWithTimes()
        {
        }

        /// <summary>
        /// Gets or sets the expected peaks.
        /// </summary>
        public RnaExpectedPeaks RnaExpectedPeaks
        {
            get { return this.rnaExpectedPeaks; }

            set
            {
                if (this.rnaExpectedPeaks != value)
                {
                    this.rnaExpectedPeaks = value;
                    this.OnPropertyChanged("RnaExpectedPeaks");
                }
            }
        }

        /// <summary>
        /// Gets or sets the estimated absolute time of the alignment marker.
        /// </summary>
        [RangeValidator(0d, RangeBoundaryType.Inclusive, double.MaxValue, RangeBoundaryType.Inclusive, MessageTemplateResourceName = "RnaExpectedPeaksWithTimes_AlignmentMarkerEstimatedAbsoluteTime", MessageTemplateResourceType = typeof(Messages))]
        public double AlignmentMarkerEstimatedAbsoluteTime
        {
            get { return this.alignmentMarkerEstimatedAbsoluteTime; }

            set
            {
                if (this.alignmentMarkerEstimatedAbsoluteTime != value)
                {
                    this.alignmentMarkerEstimatedAbsoluteTime = value;
                    this.OnPropertyChanged("AlignmentMarkerEstimatedAbsoluteTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets the estimated relative time of the 18S peak.
        /// </summary>
        public double Peak18SEstimatedReltime
        {
            get { return this.peak18SEstimatedReltime; }

            set
            {
                if (this.peak18SEstimatedReltime != value)
                {
                    this.peak18SEstimatedReltime = value;
                    this.OnPropertyChanged("Peak18SEstimatedReltime");
                }
            }
        }

        /// <summary>
        /// Gets or sets the estimated relative time of the 28S peak.
        /// </summary>
        public double Peak28SEstimatedReltime
        {
            get { return this.peak28SEstimatedReltime; }

            set
            {
                if (this.peak28SEstimatedReltime != value)
                {
                    this.peak28SEstimatedReltime = value;
                    this.OnPropertyChanged("Peak28SEstimatedReltime");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="RnaExpectedPeaksWithTimes"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public RnaExpectedPeaksWithTimes DeepClone()
        {
            return (RnaExpectedPeaksWithTimes)this.Clone();
        }

        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);
            if (this.RnaExpectedPeaks != null)
            {
                results.AddAllResults(this.RnaExpectedPeaks.Validate());
            }
        }
    }
}

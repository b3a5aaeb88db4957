namespace Welrevia.ObjectModel.Models.ResultData
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;

    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.Utility.Internationalization;
 
    /// <summary>
    /// The base class for all kind of peaks.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(PeakDna))]
    [XmlInclude(typeof(PeakRna))]
    [HasSelfValidation]
    public abstract class Peak : ModelBase
    {
        /// <summary>
        /// Backing fields start at 0 and false. A new peak therefore has Id 0, which fails the Id
        /// range validator (at least 1) until an id is assigned.
        /// </summary>
        private int id;
        private double height;
        private double heightPercent;
        private double area;
        private double normalizedArea;
        private double normalizedAreaPercent;
        private double normalizedAreaRatio;
        private double resolution;
        private bool isSaturated;
        private double concentration;
        private double relTime;
        private int size;
        private bool isAlignmentMarkerPeak;
        private int startIdx;
        private int endIdx;
        private int timeIdx;
        private double startTime;
        private double endTime;
        private double timeValue;

        /// <summary>
        /// Gets or sets the Id (unique identifier) of the peak.
        /// </summary>
        ///
        /// <value>The Id.</value>
        [RangeValidator(1, RangeBoundaryType.Inclusive, int.MaxValue, RangeBoundaryType.Inclusive, 
                        MessageTemplateResourceName = "Peak_Id", MessageTemplateResourceType = typeof(Resources.Messages))]
        public int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                // Assigning the current value is a no-op and raises no notification. The Id range
                // of 1 to int.MaxValue is checked only when validation runs, not here.
                if (this.id != value)
                {
                    this.id = value;
                    // The string passed to OnPropertyChanged must match the property name exactly.
                    // Renaming the property without updating it leaves listeners bound to a name
                    // that no longer fires.
                    this.OnPropertyChanged("Id");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the height [RFU].
        /// </summary>
        ///
        /// <value>The height.</value>
        public double Height
        {
            get
            {
                return this.height;
            }
            set
            {
                // Height has no range validator, so negative values pass validation. With double
                // comparison, NaN != NaN is true, so assigning NaN again still stores it and
                // raises a notification each time.
                if (this.height != value)
                {
                    this.height = value;
                    this.OnPropertyChanged("Height");
                }
            }
        }

        /// <summary>
        /// Gets or sets the height percentage must be between 0 and 100% for non alignment peaks.
        /// </summary>
        ///
        /// <value>The height percentage.</value>
        [RangeValidator(0.0, RangeBoundaryType.Inclusive, double.MaxValue, RangeBoundaryType.Inclusive, 
                        MessageTemplateResourceName = "Peak_HeightPercent", MessageTemplateResourceType = typeof(Resources.Messages))]
        public double HeightPercent
        {
            get
            {
                return this.heightPercent;
            }
            set
            {
                // The setter does no 0 to 100 check. The attribute only requires at least 0, so
                // 150 is stored here and reported only by
                // CheckHeightPercentageForNonAlignmentMarkerPeak, and only for non-alignment
                // peaks.
                if (this.heightPercent != value)
                {
                    this.heightPercent = value;
                    this.OnPropertyChanged("HeightPercent");
                }
            }
        }

        /// <summary>
        /// Gets or sets the area of the peak.
        /// </summary>
        ///
        /// <value>The area.</value>
        [RangeValidator(0.0, RangeBoundaryType.Inclusive, double.MaxValue, RangeBoundaryType.Inclusive, 
                        MessageTemplateResourceName = "Peak_Area", MessageTemplateResourceType = typeof(Resources.Messages))]
        public double Area
        {
            get
            {
                return this.area;
            }
            set
            {
                if (this.area != value)
                {
                    this.area = value;
                    this.OnPropertyChanged("Area");
                }
            }
        }

        /// <summary>
        /// Gets or sets the normalized area.
        /// </summary>
        ///
        /// <value>The area of the normalized.</value>
        [RangeValidator(0.0, RangeBoundaryType.Inclusive, double.MaxValue, RangeBoundaryType.Inclusive, 
            MessageTemplateResourceName = "Global_NormArea", MessageTemplateResourceType = typeof(Resources.Messages))]
        public double NormalizedArea
        {
            get
            {
                return this.normalizedArea;
            }
            set
            {
                if (this.normalizedArea != value)
                {
                    this.normalizedArea = value;
                    this.OnPropertyChanged("NormalizedArea");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the normalized area percentage must be between 0 and 100% for non alignment peaks.
        /// </summary>
        ///
        /// <value>The normalized area percentage.</value>
        [RangeValidator(0.0, RangeBoundaryType.Inclusive, double.MaxValue, RangeBoundaryType.Inclusive, 
            MessageTemplateResourceName = "Peak_NormalizedAreaPercent", MessageTemplateResourceType = typeof(Resources.Messages))]
        public double NormalizedAreaPercent
        {
            get
            {
                return this.normalizedAreaPercent;
            }
            set
            {
                // As with HeightPercent, values above 100 are stored here. The upper bound is
                // enforced only by CheckNormalizedAreaPercentageForNonAlignmentMarkerPeak.
                if (this.normalizedAreaPercent != value)
                {
                    this.normalizedAreaPercent = value;
                    this.OnPropertyChanged("NormalizedAreaPercent");
                }
            }
        }

        /// <summary>
        /// Gets or sets the normalized area ratio.
        /// </summary>
        ///
        /// <value>The normalized area ratio.</value>
        [RangeValidator(0.0, RangeBoundaryType.Inclusive, double.MaxValue, RangeBoundaryType.Inclusive, 
            MessageTemplateResourceName = "Global_NormAreaRatio", MessageTemplateResourceType = typeof(Resources.Messages))]
        public double NormalizedAreaRatio
        {
            get
            {
                return this.normalizedAreaRatio;
            }
            set
            {
                if (this.normalizedAreaRatio != value)
                {
                    this.normalizedAreaRatio = value;
                    this.OnPropertyChanged("NormalizedAreaRatio");
                }
            }
        }

        /// <summary>
        /// Gets or sets the resolution of the peak.
        /// </summary>
        ///
        /// <value>The resolution.</value>
        [RangeValidator(0.0, RangeBoundaryType.Inclusive, double.MaxValue, RangeBoundaryType.Inclusive, 
                        MessageTemplateResourceName = "Global_Resolution", MessageTemplateResourceType = typeof(Resources.Messages))]
        public double Resolution
        {
            get
            {
                return this.resolution;
            }
            set
            {
                if (this.resolution != value)
                {
                    this.resolution = value;
                    this.OnPropertyChanged("Resolution");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the peak is saturated.
        /// </summary>
        ///
        /// <value>True if this object is saturated, false if not.</value>
        public bool IsSaturated
        {
            get
            {
                return this.isSaturated;
            }
            set
            {
                if (this.isSaturated != value)
                {
                    this.isSaturated = value;
                    this.OnPropertyChanged("IsSaturated");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the concentration of the peak.
        /// </summary>
        ///
        /// <value>The concentration.</value>
        [RangeValidator(0.0, RangeBoundaryType.Inclusive, double.MaxValue, RangeBoundaryType.Inclusive, 
                        MessageTemplateResourceName = "Global_Concentration", MessageTemplateResourceType = typeof(Resources.Messages))]
        public double Concentration
        {
            get
            {
                return this.concentration;
            }
            set
            {
                if (this.concentration != value)
                {
                    this.concentration = value;
                    this.OnPropertyChanged("Concentration");
                }
            }
        }

        /// <summary>
        /// Gets or sets the relative time.
        /// </summary>
        ///
        /// <value>The relative time.</value>
        [SuppressMessage("Microsoft.Naming", "CA1702", Justification = "Checking here is to strict; review by jsmith required (JD).")] 
        public double RelTime
        {
            get
            {
                return this.relTime;
            }
            set
            {
                // RelTime carries no range validator, unlike StartTime, EndTime and TimeValue, so
                // a negative relative time passes validation.
                if (this.relTime != value)
                {
                    this.relTime = value;
                    this.OnPropertyChanged("RelTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        ///
        /// <value>The size.</value>
        [RangeValidator(0, RangeBoundaryType.Inclusive, int.MaxValue, RangeBoundaryType.Inclusive, 
                        MessageTemplateResourceName = "Global_Size", MessageTemplateResourceType = typeof(Resources.Messages))]
        public int Size
        {
            get
            {
                return this.size;
            }
            set
            {
                if (this.size != value)
                {
                    this.size = value;
                    this.OnPropertyChanged("Size");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the peak is an alignment marker peak.
        /// </summary>
        ///
        /// <value>True if this object is alignment marker peak, false if not.</value>
        public bool IsAlignmentMarkerPeak
        {
            get
            {
                return this.isAlignmentMarkerPeak;
            }
            set
            {
                if (this.isAlignmentMarkerPeak != value)
                {
                    // Changing this flag changes which self-validation checks apply. Toggling it
                    // after the percentages were set can turn a valid peak invalid, or the
                    // reverse.
                    this.isAlignmentMarkerPeak = value;
                    this.OnPropertyChanged("IsAlignmentMarkerPeak");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the start index.
        /// </summary>
        ///
        /// <value>The start index.</value>
        [RangeValidator(0, RangeBoundaryType.Inclusive, int.MaxValue, RangeBoundaryType.Inclusive, 
                        MessageTemplateResourceName = "Peak_StartIdx", MessageTemplateResourceType = typeof(Resources.Messages))]
        public int StartIdx
        {
            get
            {
                return this.startIdx;
            }
            set
            {
                if (this.startIdx != value)
                {
                    this.startIdx = value;
                    this.OnPropertyChanged("StartIdx");
                }
            }
        }

        /// <summary>
        /// Gets or sets the end index.
        /// </summary>
        ///
        /// <value>The end index.</value>
        [RangeValidator(0, RangeBoundaryType.Inclusive, int.MaxValue, RangeBoundaryType.Inclusive, 
                        MessageTemplateResourceName = "Peak_EndIdx", MessageTemplateResourceType = typeof(Resources.Messages))]
        public int EndIdx
        {
            get
            {
                return this.endIdx;
            }
            set
            {
                if (this.endIdx != value)
                {
                    this.endIdx = value;
                    this.OnPropertyChanged("EndIdx");
                }
            }
        }

        /// <summary>
        /// Gets or sets the time index.
        /// </summary>
        ///
        /// <value>The time index.</value>
        [RangeValidator(0, RangeBoundaryType.Inclusive, int.MaxValue, RangeBoundaryType.Inclusive, 
                        MessageTemplateResourceName = "Peak_TimeIdx", MessageTemplateResourceType = typeof(Resources.Messages))]
        public int TimeIdx
        {
            get
            {
                return this.timeIdx;
            }
            set
            {
                if (this.timeIdx != value)
                {
                    this.timeIdx = value;
                    this.OnPropertyChanged("TimeIdx");
                }
            }
        }

        /// <summary>
        /// Gets or sets the start time.
        /// </summary>
        ///
        /// <value>The start time.</value>
        [RangeValidator(0.0, RangeBoundaryType.Inclusive, double.MaxValue, RangeBoundaryType.Inclusive, 
                        MessageTemplateResourceName = "Peak_StartTime", MessageTemplateResourceType = typeof(Resources.Messages))]
        public double StartTime
        {
            get
            {
                return this.startTime;
            }
            set
            {
                if (this.startTime != value)
                {
                    this.startTime = value;
                    this.OnPropertyChanged("StartTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets the end time.
        /// </summary>
        ///
        /// <value>The end time.</value>
        [RangeValidator(0.0, RangeBoundaryType.Inclusive, double.MaxValue, RangeBoundaryType.Inclusive, 
                        MessageTemplateResourceName = "Peak_EndTime", MessageTemplateResourceType = typeof(Resources.Messages))]
        public double EndTime
        {
            get
            {
                return this.endTime;
            }
            set
            {
                if (this.endTime != value)
                {
                    this.endTime = value;
                    this.OnPropertyChanged("EndTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets the time value.
        /// </summary>
        ///
        /// <value>The time value.</value>
        [RangeValidator(0.0, RangeBoundaryType.Inclusive, double.MaxValue, RangeBoundaryType.Inclusive, 
                        MessageTemplateResourceName = "Peak_TimeValue", MessageTemplateResourceType = typeof(Resources.Messages))]
        public double TimeValue
        {
            get
            {
                return this.timeValue;
            }
            set
            {
                if (this.timeValue != value)
                {
                    this.timeValue = value;
                    this.OnPropertyChanged("TimeValue");
                }
            }
        }

        /// <summary>
        /// Checks the normalized area percentage.
        /// </summary>
        ///
        /// <param name="results">The results.</param>
        // .Net validation pattern does not allow to change signature of self validation method.
        [SelfValidation]
        [SuppressMessage("Microsoft.Naming", "CA1702", Justification = "The phrase 'NonAlignment' is correct.")]
        public void CheckNormalizedAreaPercentageForNonAlignmentMarkerPeak(Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults results)
        {
            // Alignment marker peaks skip this check entirely. Their normalized area percentage is
            // bounded only by the attribute's lower bound of 0, so 250 is accepted for them.
            if (!this.IsAlignmentMarkerPeak)
            {
                // Both bounds are inclusive: 0 and 100 pass, 100.5 and -0.1 fail. NaN fails both
                // comparisons, so it adds no result here.
                if ((0.0D > this.NormalizedAreaPercent) || (100.0D < this.NormalizedAreaPercent))
                {
                    // The offending value is formatted into the message so that the report shows
                    // it, for example 100.5.
                    string message = StringFormatter.Format(Resources.Messages.Peak_NormalizedAreaPercent_NonAlignmentMarker, this.NormalizedAreaPercent);
                    // The key "NormalizedAreaPercent" ties the result to that property. It must be
                    // updated if the property is renamed, or the error attaches to nothing.
                    results.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult(
                                message, this, "NormalizedAreaPercent", string.Empty, null));
                }
            }
        }

        /// <summary>
        /// Check the percentage of peak height.
        /// </summary>
        ///
        /// <param name="results">The results.</param>
        // .Net validation pattern does not allow to change signature of self validation method.
        [SuppressMessage("Microsoft.Naming", "CA1702", Justification = "The phrase 'NonAlignment' is correct.")]
        [SelfValidation]
        public void CheckHeightPercentageForNonAlignmentMarkerPeak(Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults results)
        {
            // Alignment marker peaks are exempt. For them HeightPercent is limited only by the
            // attribute's lower bound of 0.
            if (!this.IsAlignmentMarkerPeak)
            {
                // Inclusive bounds, the same as the normalized area check: 0 and 100 pass, 100.1
                // fails, and NaN adds no result.
                if ((0.0D > this.HeightPercent) || (100.0D < this.HeightPercent))
                {
                    string message = StringFormatter.Format(Resources.Messages.Peak_HeightPercent_NonAlignmentMarker, this.HeightPercent);
                    // The key "HeightPercent" must match the property name so the error binds to
                    // the right field.
                    results.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult(
                                message, this, "HeightPercent", string.Empty, null));
                }
            }
        }
    }
}

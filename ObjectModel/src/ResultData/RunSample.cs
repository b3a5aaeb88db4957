namespace Welrevia.ObjectModel.Models.ResultData
{
    using System;
    using System.Xml.Serialization;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.ObjectModel.Resources;

    /// <summary>
    /// One sample of a run row: its raw data, and the data of its analysis.
    /// </summary>
    [Serializable]
    public class RunSample : ModelBase
    {
        private ColumnId columnId;
        private RawData rawData;
        private RfuData rfuData;
        private AnalyzedData analyzedData;
        private double timeOffset;

        /// <summary>
        /// Initializes a new instance of the <see cref="RunSample"/> class.
        /// </summary>
        public RunSample()
        {
        }

        /// <summary>
        /// Gets or sets the column (channel) of the sample.
        /// </summary>
        public ColumnId ColumnId
        {
            get { return this.columnId; }

            set
            {
                if (this.columnId != value)
                {
                    this.columnId = value;
                    this.OnPropertyChanged("ColumnId");
                }
            }
        }

        /// <summary>
        /// Gets or sets the raw data.
        /// </summary>
        public RawData RawData
        {
            get { return this.rawData; }

            set
            {
                if (this.rawData != value)
                {
                    this.rawData = value;
                    this.OnPropertyChanged("RawData");
                }
            }
        }

        /// <summary>
        /// Gets or sets the RFU data, calculated from the raw data.
        /// </summary>
        [XmlIgnore]
        public RfuData RfuData
        {
            get { return this.rfuData; }

            set
            {
                if (this.rfuData != value)
                {
                    this.rfuData = value;
                    this.OnPropertyChanged("RfuData");
                }
            }
        }

        /// <summary>
        /// Gets or sets the data of the analysis.
        /// </summary>
        public AnalyzedData AnalyzedData
        {
            get { return this.analyzedData; }

            set
            {
                if (this.analyzedData != value)
                {
                    this.analyzedData = value;
                    this.OnPropertyChanged("AnalyzedData");
                }
            }
        }

        /// <summary>
        /// Gets or sets the time offset of the data (seconds).
        /// </summary>
        [RangeValidator(0d, RangeBoundaryType.Inclusive, double.MaxValue, RangeBoundaryType.Inclusive, MessageTemplateResourceName = "RunSample_TimeOffset", MessageTemplateResourceType = typeof(Messages))]
        public double TimeOffset
        {
            get { return this.timeOffset; }

            set
            {
                if (this.timeOffset != value)
                {
                    this.timeOffset = value;
                    this.OnPropertyChanged("TimeOffset");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="RunSample"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public RunSample DeepClone()
        {
            return (RunSample)this.Clone();
        }

        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);
            if (this.RawData == null)
            {
                results.AddResult(new ValidationResult(Messages.RunSample_RawDataIsNull, this, "RawData", string.Empty, null));
            }
            else
            {
                results.AddAllResults(this.RawData.Validate());
            }

            if (this.AnalyzedData != null)
            {
                results.AddAllResults(this.AnalyzedData.Validate());
            }
        }
    }
}

namespace Welrevia.ObjectModel.Models.ResultData
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Resources;
    using Welrevia.Utility.Collections;

    /// <summary>
    /// The raw values that the instrument measured for one sample.
    /// </summary>
    [Serializable]
    public class RawData : ModelBase
    {
        private double frequency;
        private readonly List<int> rawDataValues;
        private readonly List<int> current;

        /// <summary>
        /// Initializes a new instance of the <see cref="RawData"/> class.
        /// </summary>
        public RawData()
        {
            this.rawDataValues = new List<int>();
            this.current = new List<int>();
        }

        /// <summary>
        /// Gets or sets the data frequency (values per second).
        /// </summary>
        [RangeValidator(0d, RangeBoundaryType.Exclusive, double.MaxValue, RangeBoundaryType.Inclusive, MessageTemplateResourceName = "RawData_Frequency", MessageTemplateResourceType = typeof(Messages))]
        public double Frequency
        {
            get { return this.frequency; }

            set
            {
                if (this.frequency != value)
                {
                    this.frequency = value;
                    this.OnPropertyChanged("Frequency");
                }
            }
        }

        /// <summary>
        /// Gets the detector values.
        /// </summary>
        public List<int> RawDataValues
        {
            get { return this.rawDataValues; }
        }

        /// <summary>
        /// Gets the electric current values.
        /// </summary>
        public List<int> Current
        {
            get { return this.current; }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="RawData"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public RawData DeepClone()
        {
            return (RawData)this.Clone();
        }
    }
}

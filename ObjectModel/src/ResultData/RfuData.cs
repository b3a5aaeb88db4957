namespace Welrevia.ObjectModel.Models.ResultData
{
    using System;
    using System.Collections.Generic;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.Utility.Collections;

    /// <summary>
    /// The values of a sample converted to relative fluorescence units (RFU), with baseline and threshold.
    /// </summary>
    [Serializable]
    public class RfuData : ModelBase
    {
        private readonly List<double> rfuDataContent;
        private readonly List<double> rfuBaseline;
        private readonly List<double> rfuThreshold;

        /// <summary>
        /// Initializes a new instance of the <see cref="RfuData"/> class.
        /// </summary>
        public RfuData()
        {
            this.rfuDataContent = new List<double>();
            this.rfuBaseline = new List<double>();
            this.rfuThreshold = new List<double>();
        }

        /// <summary>
        /// Gets the RFU values.
        /// </summary>
        public List<double> RfuDataContent
        {
            get { return this.rfuDataContent; }
        }

        /// <summary>
        /// Gets the baseline values.
        /// </summary>
        public List<double> RfuBaseline
        {
            get { return this.rfuBaseline; }
        }

        /// <summary>
        /// Gets the threshold values.
        /// </summary>
        public List<double> RfuThreshold
        {
            get { return this.rfuThreshold; }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="RfuData"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public RfuData DeepClone()
        {
            return (RfuData)this.Clone();
        }
    }
}

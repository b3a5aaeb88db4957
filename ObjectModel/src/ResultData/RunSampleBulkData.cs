namespace Welrevia.ObjectModel.Models.ResultData
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// The bulk data of a run sample, stored apart from its result.
    /// </summary>
    [Serializable]
    public class RunSampleBulkData : ModelBase
    {
        private RawData rawData;

        /// <summary>
        /// Initializes a new instance of the <see cref="RunSampleBulkData"/> class.
        /// </summary>
        public RunSampleBulkData()
        {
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
        /// Creates a deep clone of this <see cref="RunSampleBulkData"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public RunSampleBulkData DeepClone()
        {
            return (RunSampleBulkData)this.Clone();
        }
    }
}

namespace Welrevia.ObjectModel.Models.SystemCheck
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.ResultData.QCResultData;

    /// <summary>
    /// The outcome of a detector test.
    /// </summary>
    [Serializable]
    public class DetectorTest : ModelBase
    {
        private ResultDetectorTest acquiredData;
        private bool detectorTestOk;

        /// <summary>
        /// Initializes a new instance of the <see cref="DetectorTest"/> class.
        /// </summary>
        public DetectorTest()
        {
        }

        /// <summary>
        /// Gets or sets the data that the test acquired.
        /// </summary>
        public ResultDetectorTest AcquiredData
        {
            get { return this.acquiredData; }

            set
            {
                if (this.acquiredData != value)
                {
                    this.acquiredData = value;
                    this.OnPropertyChanged("AcquiredData");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the test passed.
        /// </summary>
        public bool DetectorTestOk
        {
            get { return this.detectorTestOk; }

            set
            {
                if (this.detectorTestOk != value)
                {
                    this.detectorTestOk = value;
                    this.OnPropertyChanged("DetectorTestOk");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="DetectorTest"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public DetectorTest DeepClone()
        {
            return (DetectorTest)this.Clone();
        }
    }
}

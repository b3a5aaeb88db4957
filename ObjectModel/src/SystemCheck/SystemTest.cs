namespace Welrevia.ObjectModel.Models.SystemCheck
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// The outcomes of the tests of a system check.
    /// </summary>
    [Serializable]
    public class SystemTest : ModelBase
    {
        private DetectorTest detectorTest;
        private FilterCheck filterCheck;
        private CompleteLeakageTest completeLeakageTest;
        private MovementCheck movementCheck;

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemTest"/> class.
        /// </summary>
        public SystemTest()
        {
        }

        /// <summary>
        /// Gets or sets the detector test.
        /// </summary>
        public DetectorTest DetectorTest
        {
            get { return this.detectorTest; }

            set
            {
                if (this.detectorTest != value)
                {
                    this.detectorTest = value;
                    this.OnPropertyChanged("DetectorTest");
                }
            }
        }

        /// <summary>
        /// Gets or sets the filter check.
        /// </summary>
        public FilterCheck FilterCheck
        {
            get { return this.filterCheck; }

            set
            {
                if (this.filterCheck != value)
                {
                    this.filterCheck = value;
                    this.OnPropertyChanged("FilterCheck");
                }
            }
        }

        /// <summary>
        /// Gets or sets the leakage tests.
        /// </summary>
        public CompleteLeakageTest CompleteLeakageTest
        {
            get { return this.completeLeakageTest; }

            set
            {
                if (this.completeLeakageTest != value)
                {
                    this.completeLeakageTest = value;
                    this.OnPropertyChanged("CompleteLeakageTest");
                }
            }
        }

        /// <summary>
        /// Gets or sets the movement check.
        /// </summary>
        public MovementCheck MovementCheck
        {
            get { return this.movementCheck; }

            set
            {
                if (this.movementCheck != value)
                {
                    this.movementCheck = value;
                    this.OnPropertyChanged("MovementCheck");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="SystemTest"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public SystemTest DeepClone()
        {
            return (SystemTest)this.Clone();
        }
    }
}

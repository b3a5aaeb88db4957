namespace Welrevia.ObjectModel.Models.SystemCheck
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// The outcome of one leakage test (cartridge latched or unlatched).
    /// </summary>
    [Serializable]
    public class LeakageTest : ModelBase
    {
        private bool pressureTest1Passed;
        private bool pressureTest2Passed;
        private double elapsedTime;
        private double? leakageRate;

        /// <summary>
        /// Initializes a new instance of the <see cref="LeakageTest"/> class.
        /// </summary>
        public LeakageTest()
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether the first pressure test passed.
        /// </summary>
        public bool PressureTest1Passed
        {
            get { return this.pressureTest1Passed; }

            set
            {
                if (this.pressureTest1Passed != value)
                {
                    this.pressureTest1Passed = value;
                    this.OnPropertyChanged("PressureTest1Passed");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the second pressure test passed.
        /// </summary>
        public bool PressureTest2Passed
        {
            get { return this.pressureTest2Passed; }

            set
            {
                if (this.pressureTest2Passed != value)
                {
                    this.pressureTest2Passed = value;
                    this.OnPropertyChanged("PressureTest2Passed");
                }
            }
        }

        /// <summary>
        /// Gets or sets the elapsed time (seconds).
        /// </summary>
        public double ElapsedTime
        {
            get { return this.elapsedTime; }

            set
            {
                if (this.elapsedTime != value)
                {
                    this.elapsedTime = value;
                    this.OnPropertyChanged("ElapsedTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets the leakage rate, if it was measured.
        /// </summary>
        public double? LeakageRate
        {
            get { return this.leakageRate; }

            set
            {
                if (this.leakageRate != value)
                {
                    this.leakageRate = value;
                    this.OnPropertyChanged("LeakageRate");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="LeakageTest"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public LeakageTest DeepClone()
        {
            return (LeakageTest)this.Clone();
        }
    }
}

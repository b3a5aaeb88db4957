namespace Welrevia.ObjectModel.Models.SystemCheck
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// The leakage tests with the cartridge latched and unlatched.
    /// </summary>
    [Serializable]
    public class CompleteLeakageTest : ModelBase
    {
        private LeakageTest latchedLeakageTest;
        private LeakageTest unlatchedLeakageTest;

        /// <summary>
        /// Initializes a new instance of the <see cref="CompleteLeakageTest"/> class.
        /// </summary>
        public CompleteLeakageTest()
        {
        }

        /// <summary>
        /// Gets or sets the test with the cartridge latched.
        /// </summary>
        public LeakageTest LatchedLeakageTest
        {
            get { return this.latchedLeakageTest; }

            set
            {
                if (this.latchedLeakageTest != value)
                {
                    this.latchedLeakageTest = value;
                    this.OnPropertyChanged("LatchedLeakageTest");
                }
            }
        }

        /// <summary>
        /// Gets or sets the test with the cartridge unlatched.
        /// </summary>
        public LeakageTest UnlatchedLeakageTest
        {
            get { return this.unlatchedLeakageTest; }

            set
            {
                if (this.unlatchedLeakageTest != value)
                {
                    this.unlatchedLeakageTest = value;
                    this.OnPropertyChanged("UnlatchedLeakageTest");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="CompleteLeakageTest"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public CompleteLeakageTest DeepClone()
        {
            return (CompleteLeakageTest)this.Clone();
        }
    }
}

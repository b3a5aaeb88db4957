namespace Welrevia.ObjectModel.Models.ResultData.Calibration
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// Whether the calibration of a cartridge succeeded.
    /// </summary>
    [Serializable]
    public class CalibrationStatus : ModelBase
    {
        private bool calibrationSuccessfull;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationStatus"/> class.
        /// </summary>
        public CalibrationStatus()
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether the calibration succeeded.
        /// </summary>
        public bool CalibrationSuccessfull
        {
            get { return this.calibrationSuccessfull; }

            set
            {
                if (this.calibrationSuccessfull != value)
                {
                    this.calibrationSuccessfull = value;
                    this.OnPropertyChanged("CalibrationSuccessfull");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="CalibrationStatus"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public CalibrationStatus DeepClone()
        {
            return (CalibrationStatus)this.Clone();
        }
    }
}

namespace Welrevia.ObjectModel.Models.Environment
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.ResultData.Calibration;

    /// <summary>
    /// The calibration data of a cartridge.
    /// </summary>
    [Serializable]
    public class CartridgeCalibrationData : ElectronicRecord
    {
        private CalibrationStatus calibrationStatus;

        /// <summary>
        /// Initializes a new instance of the <see cref="CartridgeCalibrationData"/> class.
        /// </summary>
        public CartridgeCalibrationData()
        {
        }

        /// <summary>
        /// Gets or sets the calibration status.
        /// </summary>
        public CalibrationStatus CalibrationStatus
        {
            get { return this.calibrationStatus; }

            set
            {
                if (this.calibrationStatus != value)
                {
                    this.calibrationStatus = value;
                    this.OnPropertyChanged("CalibrationStatus");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="CartridgeCalibrationData"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public CartridgeCalibrationData DeepClone()
        {
            return (CartridgeCalibrationData)this.Clone();
        }
    }
}

using System;

namespace Welrevia.ObjectModel.Models.ResultData.QCResultData
{
    /// <summary>
    /// Encapsulates RNA QCResult data per channel.
    /// </summary>
    [Serializable]
    public class QCResultCartridgeRnaPerChannel : QCResultCartridgePerChannel
    {
        #region File Scope Data Members
        /// <summary>
        /// Unlike PeakResolutionValue, Ratio carries no range check, and RatioPassed is set
        /// separately instead of being derived from Ratio.
        /// </summary>
        private double ratio;
        private bool ratioPassed;
        #endregion

        /// <summary>
        /// Initializes a new instance of the QCResultCartridgeRnaPerChannel class
        /// </summary>
        public QCResultCartridgeRnaPerChannel()
        {
        }

        /// <summary>
        /// Gets or Sets Ratio.
        /// </summary>
        public double Ratio
        {
            get
            {
                return this.ratio;
            }

            set
            {
                // NaN never equals itself, so assigning NaN again still raises a notification each
                // time.
                if (this.ratio != value)
                {
                    this.ratio = value;
                    this.OnPropertyChanged("Ratio");
                }
            }
        }

        /// <summary>
        /// Gets or Sets RatioPassed.
        /// </summary>
        public bool RatioPassed
        {
            get
            {
                return this.ratioPassed;
            }
            set
            {
                if (this.ratioPassed != value)
                {
                    this.ratioPassed = value;
                    this.OnPropertyChanged("RatioPassed");
                }
            }
        }
    }
}

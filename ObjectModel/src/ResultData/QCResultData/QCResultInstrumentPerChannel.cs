using System;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.ResultData.QCResultData
{
    /// <summary>
    /// Class to wrap the QC Results data
    /// </summary>
    [Serializable]
    [LicenseProvider(typeof(SharedLicenseProvider))]
    public class QCResultInstrumentPerChannel : QCResultPerChannel
    {
        #region Member Variables

        /// <summary>
        /// Indicates whether the current capillary has passed the signal to noise ratio.
        /// </summary>
        private bool signalToNoiseRatioPassed;

        /// <summary>
        /// Indicates the saturation for the current capillary.
        /// </summary>
        private double saturation;

        /// <summary>
        /// Indicates the baseline value for the current capillary.
        /// </summary>
        private long baselineValue;

        /// <summary>
        /// Indicates whether the capillary has passed the saturation.
        /// </summary>
        private bool saturationPassed;

        /// <summary>
        /// Indicates the background peak to peak noise for the current capillary.
        /// </summary>
        private double backgroundPeakToPeakNoise;

        #endregion Member Variables

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="QCResultInstrumentPerChannel"/> class.
        /// </summary>
        public QCResultInstrumentPerChannel()
        {
            LicenseManager.Validate(typeof(QCResultInstrumentPerChannel));
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether the signal to noise ratio passed.
        /// </summary>
        public bool SignalToNoiseRatioPassed
        {
            get { return this.signalToNoiseRatioPassed; }

            set
            {
                if (this.signalToNoiseRatioPassed != value)
                {
                    this.signalToNoiseRatioPassed = value;
                    this.OnPropertyChanged("SignalToNoiseRatioPassed");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Saturation.
        /// </summary>
        /// <value>The saturation.</value>
        [RangeValidator(0.0, RangeBoundaryType.Inclusive, Double.MaxValue, RangeBoundaryType.Inclusive, MessageTemplateResourceName = "QCResultData_Saturation", MessageTemplateResourceType = typeof(Messages))]
        public double Saturation
        {
            get { return this.saturation; }

            set
            {
                if (this.saturation != value)
                {
                    this.saturation = value;
                    this.OnPropertyChanged("Saturation");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the baseline offset.
        /// </summary>
        /// <value>The baseline value.</value>
        public long BaselineValue
        {
            get { return this.baselineValue; }

            set
            {
                if (this.baselineValue != value)
                {
                    this.baselineValue = value;
                    this.OnPropertyChanged("BaselineValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the saturation passed.
        /// </summary>
        /// <value>The saturation passed.</value>
        public bool SaturationPassed
        {
            get { return this.saturationPassed; }
            set
            {
                if (this.saturationPassed != value)
                {
                    this.saturationPassed = value;
                    this.OnPropertyChanged("SaturationPassed");
                }
            }
        }

        /// <summary>
        /// Gets or sets the background peak to peak noise.
        /// </summary>
        /// <value>The background peak to peak noise.</value>
        public double BackgroundPeakToPeakNoise
        {
            get { return this.backgroundPeakToPeakNoise; }

            set
            {
                if (this.backgroundPeakToPeakNoise != value)
                {
                    this.backgroundPeakToPeakNoise = value;
                    this.OnPropertyChanged("BackgroundPeakToPeakNoise");
                }
            }
        }

        #endregion Properties
    }
}

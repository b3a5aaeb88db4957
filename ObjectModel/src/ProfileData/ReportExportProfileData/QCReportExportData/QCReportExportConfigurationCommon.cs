namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData.QCReportExportData
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// The fields that every QC report shows.
    /// </summary>
    [Serializable]
    public class QCReportExportConfigurationCommon : ModelBase
    {
        private bool showAlignmentMarkerLotNumber;
        private bool showCartridgeDependentCurrent;
        private bool showDetectorTestValues;
        private bool showDilutionBufferLotNumber;
        private bool showElectropherogram;
        private bool showMeasurementNumber;
        private bool showRawCountLimit;
        private bool showSeparationBufferLotNumber;
        private bool showSerialNumber;
        private bool showSignalHeight;
        private bool showSignalToNoiseRatio;
        private bool showSizeMarkerLotNumber;
        private bool showWashBufferLotNumber;

        /// <summary>
        /// Initializes a new instance of the <see cref="QCReportExportConfigurationCommon"/> class.
        /// </summary>
        public QCReportExportConfigurationCommon()
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether the lot number of the alignment marker is shown.
        /// </summary>
        public bool ShowAlignmentMarkerLotNumber
        {
            get { return this.showAlignmentMarkerLotNumber; }

            set
            {
                if (this.showAlignmentMarkerLotNumber != value)
                {
                    this.showAlignmentMarkerLotNumber = value;
                    this.OnPropertyChanged("ShowAlignmentMarkerLotNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the cartridge dependent current is shown.
        /// </summary>
        public bool ShowCartridgeDependentCurrent
        {
            get { return this.showCartridgeDependentCurrent; }

            set
            {
                if (this.showCartridgeDependentCurrent != value)
                {
                    this.showCartridgeDependentCurrent = value;
                    this.OnPropertyChanged("ShowCartridgeDependentCurrent");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the values of the detector test is shown.
        /// </summary>
        public bool ShowDetectorTestValues
        {
            get { return this.showDetectorTestValues; }

            set
            {
                if (this.showDetectorTestValues != value)
                {
                    this.showDetectorTestValues = value;
                    this.OnPropertyChanged("ShowDetectorTestValues");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the lot number of the dilution buffer is shown.
        /// </summary>
        public bool ShowDilutionBufferLotNumber
        {
            get { return this.showDilutionBufferLotNumber; }

            set
            {
                if (this.showDilutionBufferLotNumber != value)
                {
                    this.showDilutionBufferLotNumber = value;
                    this.OnPropertyChanged("ShowDilutionBufferLotNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the electropherogram is shown.
        /// </summary>
        public bool ShowElectropherogram
        {
            get { return this.showElectropherogram; }

            set
            {
                if (this.showElectropherogram != value)
                {
                    this.showElectropherogram = value;
                    this.OnPropertyChanged("ShowElectropherogram");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the measurement number is shown.
        /// </summary>
        public bool ShowMeasurementNumber
        {
            get { return this.showMeasurementNumber; }

            set
            {
                if (this.showMeasurementNumber != value)
                {
                    this.showMeasurementNumber = value;
                    this.OnPropertyChanged("ShowMeasurementNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the raw count limit is shown.
        /// </summary>
        public bool ShowRawCountLimit
        {
            get { return this.showRawCountLimit; }

            set
            {
                if (this.showRawCountLimit != value)
                {
                    this.showRawCountLimit = value;
                    this.OnPropertyChanged("ShowRawCountLimit");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the lot number of the separation buffer is shown.
        /// </summary>
        public bool ShowSeparationBufferLotNumber
        {
            get { return this.showSeparationBufferLotNumber; }

            set
            {
                if (this.showSeparationBufferLotNumber != value)
                {
                    this.showSeparationBufferLotNumber = value;
                    this.OnPropertyChanged("ShowSeparationBufferLotNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the serial number is shown.
        /// </summary>
        public bool ShowSerialNumber
        {
            get { return this.showSerialNumber; }

            set
            {
                if (this.showSerialNumber != value)
                {
                    this.showSerialNumber = value;
                    this.OnPropertyChanged("ShowSerialNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the signal height is shown.
        /// </summary>
        public bool ShowSignalHeight
        {
            get { return this.showSignalHeight; }

            set
            {
                if (this.showSignalHeight != value)
                {
                    this.showSignalHeight = value;
                    this.OnPropertyChanged("ShowSignalHeight");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the signal to noise ratio is shown.
        /// </summary>
        public bool ShowSignalToNoiseRatio
        {
            get { return this.showSignalToNoiseRatio; }

            set
            {
                if (this.showSignalToNoiseRatio != value)
                {
                    this.showSignalToNoiseRatio = value;
                    this.OnPropertyChanged("ShowSignalToNoiseRatio");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the lot number of the size marker is shown.
        /// </summary>
        public bool ShowSizeMarkerLotNumber
        {
            get { return this.showSizeMarkerLotNumber; }

            set
            {
                if (this.showSizeMarkerLotNumber != value)
                {
                    this.showSizeMarkerLotNumber = value;
                    this.OnPropertyChanged("ShowSizeMarkerLotNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the lot number of the wash buffer is shown.
        /// </summary>
        public bool ShowWashBufferLotNumber
        {
            get { return this.showWashBufferLotNumber; }

            set
            {
                if (this.showWashBufferLotNumber != value)
                {
                    this.showWashBufferLotNumber = value;
                    this.OnPropertyChanged("ShowWashBufferLotNumber");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="QCReportExportConfigurationCommon"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public QCReportExportConfigurationCommon DeepClone()
        {
            return (QCReportExportConfigurationCommon)this.Clone();
        }
    }
}

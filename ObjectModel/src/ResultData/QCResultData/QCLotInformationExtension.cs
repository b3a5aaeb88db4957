namespace Welrevia.ObjectModel.Models.ResultData.QCResultData
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Resources;

    /// <summary>
    /// Class which extends LotInformation with some additinal QC run specific entries.
    /// </summary>
    /// <remarks>
    /// Purpose is to show, to print and to archive the information entered in QC main window
    /// and items will later be transfered to LotInformation object after this has been filled
    /// in DSD.
    /// </remarks>
    [Serializable]
    public class QCLotInformationExtension : LotInformation
    {
        /// <summary>
        /// These fields are set after the base LotInformation constructor has already run.
        /// </summary>
        private string serialNumber;
        private string measurementNumber;
        private string materialLotNumber;
        private string materialNumber;
        private decimal labTemperature;
        private decimal humidity;

        /// <summary>
        /// The strings start empty rather than null, so their setters compare against an empty
        /// string first. LabTemperature and Humidity keep their default of 0.
        /// </summary>
        public QCLotInformationExtension()
        {
            this.serialNumber = string.Empty;
            this.measurementNumber = string.Empty;
            this.materialLotNumber = string.Empty;
            this.materialNumber = string.Empty;
        }

        /// <summary>
        /// Gets or sets the serial number of the QX1 instrument.
        /// </summary>
        ///
        /// <value>The serial number of the qx1.</value>
        [StringLengthValidator(0, 30, MessageTemplateResourceName = "QCLotInformationExtension_SerialNumber", 
                               MessageTemplateResourceType = typeof(Messages))]
        public string SerialNumber
        {
            get
            {
                return this.serialNumber;
            }
            set
            {
                // String != compares by value and is case-sensitive. Null and empty count as
                // different, so assigning null after the empty default raises a notification.
                if (this.serialNumber != value)
                {
                    // Strings longer than 30 characters are stored anyway. The length validator
                    // rejects them only when validation runs.
                    this.serialNumber = value;
                    this.OnPropertyChanged("SerialNumber");
                }
            }
        }

        /// <summary>
        /// Measurement number given by the instrument.
        /// </summary>
        ///
        /// <value>The measurement number.</value>
        [StringLengthValidator(0, 30, MessageTemplateResourceName = "QCLotInformationExtension_MeasurementNumber", 
                               MessageTemplateResourceType = typeof(Messages))]
        public string MeasurementNumber
        {
            get
            {
                return this.measurementNumber;
            }
            set
            {
                if (this.measurementNumber != value)
                {
                    this.measurementNumber = value;
                    this.OnPropertyChanged("MeasurementNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the material lot number.
        /// </summary>
        ///
        /// <value>The material lot number.</value>
        [StringLengthValidator(0, 30, MessageTemplateResourceName = "QCLotInformationExtension_MaterialLotNumber", 
                               MessageTemplateResourceType = typeof(Messages))]
        public string MaterialLotNumber
        {
            get
            {
                return this.materialLotNumber;
            }
            set
            {
                if (this.materialLotNumber != value)
                {
                    this.materialLotNumber = value;
                    this.OnPropertyChanged("MaterialLotNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the material number.
        /// </summary>
        ///
        /// <value>The material number.</value>
        [StringLengthValidator(0, 30, MessageTemplateResourceName = "QCLotInformationExtension_MaterialNumber", 
                               MessageTemplateResourceType = typeof(Messages))]
        public string MaterialNumber
        {
            get
            {
                return this.materialNumber;
            }
            set
            {
                if (this.materialNumber != value)
                {
                    this.materialNumber = value;
                    this.OnPropertyChanged("MaterialNumber");
                }
            }
        }

        public decimal LabTemperature
        {
            get
            {
                return this.labTemperature;
            }
            set
            {
                // The comparison uses the rounded value, so 21.34 after 21.3 stores nothing and
                // raises no notification. decimal.Round rounds midpoints to even: 21.25 becomes
                // 21.2 and 21.35 becomes 21.4.
                if (this.labTemperature != decimal.Round(value, 1))
                {
                    this.labTemperature = decimal.Round(value, 1);
                    this.OnPropertyChanged("LabTemperature");
                }
            }
        }

        public decimal Humidity
        {
            get
            {
                return this.humidity;
            }
            set
            {
                // The same one-decimal to-even rounding applies here: 45.05 is stored as 45.0 and
                // 45.15 as 45.2. A value that rounds to the current one is ignored.
                if (this.humidity != decimal.Round(value, 1))
                {
                    this.humidity = decimal.Round(value, 1);
                    this.OnPropertyChanged("Humidity");
                }
            }
        }
    }
}

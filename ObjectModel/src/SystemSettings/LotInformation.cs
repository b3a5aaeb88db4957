namespace Welrevia.ObjectModel.Models.SystemSettings
{
    using System;
    using System.Xml.Serialization;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.ResultData.QCResultData;
    using Welrevia.ObjectModel.Resources;

    /// <summary>
    /// The lots of the markers and buffers that a run used.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(QCLotInformationExtension))]
    public class LotInformation : ModelBase
    {
        private string alignmentMarkerLotNumber;
        private string sizeMarkerLotNumber;
        private string washBufferLotNumber;
        private string dilutionBufferLotNumber;
        private string separationBufferLotNumber;

        /// <summary>
        /// Initializes a new instance of the <see cref="LotInformation"/> class.
        /// </summary>
        public LotInformation()
        {
        }

        /// <summary>
        /// Gets or sets the lot number of the alignment marker.
        /// </summary>
        [StringLengthValidator(0, 100, MessageTemplateResourceName = "LotInformation_AlignmentMarkerLotNumberLength", MessageTemplateResourceType = typeof(Messages))]
        public string AlignmentMarkerLotNumber
        {
            get { return this.alignmentMarkerLotNumber; }

            set
            {
                if (this.alignmentMarkerLotNumber != value)
                {
                    this.alignmentMarkerLotNumber = value;
                    this.OnPropertyChanged("AlignmentMarkerLotNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the lot number of the size marker.
        /// </summary>
        [StringLengthValidator(0, 100, MessageTemplateResourceName = "LotInformation_SizeMarkerLotNumberLength", MessageTemplateResourceType = typeof(Messages))]
        public string SizeMarkerLotNumber
        {
            get { return this.sizeMarkerLotNumber; }

            set
            {
                if (this.sizeMarkerLotNumber != value)
                {
                    this.sizeMarkerLotNumber = value;
                    this.OnPropertyChanged("SizeMarkerLotNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the lot number of the wash buffer.
        /// </summary>
        [StringLengthValidator(0, 100, MessageTemplateResourceName = "LotInformation_WashBufferLotNumberLength", MessageTemplateResourceType = typeof(Messages))]
        public string WashBufferLotNumber
        {
            get { return this.washBufferLotNumber; }

            set
            {
                if (this.washBufferLotNumber != value)
                {
                    this.washBufferLotNumber = value;
                    this.OnPropertyChanged("WashBufferLotNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the lot number of the dilution buffer.
        /// </summary>
        [StringLengthValidator(0, 100, MessageTemplateResourceName = "LotInformation_DilutionBufferLotNumberLength", MessageTemplateResourceType = typeof(Messages))]
        public string DilutionBufferLotNumber
        {
            get { return this.dilutionBufferLotNumber; }

            set
            {
                if (this.dilutionBufferLotNumber != value)
                {
                    this.dilutionBufferLotNumber = value;
                    this.OnPropertyChanged("DilutionBufferLotNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the lot number of the separation buffer.
        /// </summary>
        [StringLengthValidator(0, 100, MessageTemplateResourceName = "LotInformation_SeparationBufferLotNumberLength", MessageTemplateResourceType = typeof(Messages))]
        public string SeparationBufferLotNumber
        {
            get { return this.separationBufferLotNumber; }

            set
            {
                if (this.separationBufferLotNumber != value)
                {
                    this.separationBufferLotNumber = value;
                    this.OnPropertyChanged("SeparationBufferLotNumber");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="LotInformation"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public LotInformation DeepClone()
        {
            return (LotInformation)this.Clone();
        }
    }
}

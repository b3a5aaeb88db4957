using System;
using System.Xml.Serialization;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.SystemSettings
{
    [Serializable]
    public class SettingsInstrument : ModelBase
    {
        #region fields

        private bool automaticallyRunCalibration;
        private bool automaticallyLatchCartridge;
        private double dataFrequence;
        private string comChannel;
        #endregion

        #region construction / destruction

        public SettingsInstrument()
        {
        }

        #endregion

        #region properties

        /// <summary>
        /// Returns true if calibration should be performed automatically after a cartridge was inserted. This will only be performed if the currently used cartridge is unknown to the system.
        /// </summary>
        public bool AutomaticallyRunCalibration
        {
            get
            {
                return this.automaticallyRunCalibration;
            }
            set
            {
                if (this.automaticallyRunCalibration != value)
                {
                    this.automaticallyRunCalibration = value;
                    this.OnPropertyChanged("AutomaticallyRunCalibration");
                }
            }
        }

        /// <summary>
        /// Determines whether cartridge will be automatically latched into instrument or with button latchin after cartridge has been inserted.
        /// </summary>
        public bool AutomaticallyLatchCartridge
        {
            get
            {
                return this.automaticallyLatchCartridge;
            }
            set
            {
                if (this.automaticallyLatchCartridge != value)
                {
                    this.automaticallyLatchCartridge = value;
                    this.OnPropertyChanged("AutomaticallyLatchCartridge");
                }
            }
        }

        /// <summary>
        /// Frequence in Hertz with that data is received.
        /// </summary>
        [RangeValidator( 0d, RangeBoundaryType.Inclusive, Double.MaxValue, RangeBoundaryType.Inclusive,
            MessageTemplateResourceType = typeof( Messages ), MessageTemplateResourceName = "SettingsInstrument_DataFrequency" )]
        public double DataFrequence
        {
            get
            {
                return this.dataFrequence;
            }
            set
            {
                if (this.dataFrequence != value)
                {
                    this.dataFrequence = value;
                    OnPropertyChanged("DataFrequence");
                }
            }
        }

        public string ComChannel {
            get { return comChannel; }
            set {
                if (comChannel != value) {
                    comChannel = value;
                    OnPropertyChanged( "ComChannel" );
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns a deep copy of the object.
        /// </summary>
        /// <returns></returns>
        public SettingsInstrument DeepClone()
        {
            return (SettingsInstrument)this.Clone();
        }
    }
}

using System;
using System.ComponentModel;
using Welrevia.ObjectModel.Resources;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.Utility.Internationalization;

namespace Welrevia.ObjectModel.Models.Environment
{
    /// <summary>
    /// Summary description for InstrumentStatus.
    /// </summary>
	[Serializable()]
	[LicenseProvider(typeof(SharedLicenseProvider))]
	public class InstrumentStatus : ModelBase
    {

		/// <summary>
		/// Creates a new instance of a InstrumentStatus.
		/// </summary>
        public InstrumentStatus()
		{
            // Validate throws a LicenseException when no valid license is granted, so no instance
            // is created without one.
            LicenseManager.Validate(typeof(InstrumentStatus));
		}

        /// <summary>
        /// Every status flag starts false until it is set.
        /// </summary>
        private bool cartridgeDoorClosed;

        /// <summary>
        /// Whether the cartridge door is closed or not.
        /// </summary>
        public bool CartridgeDoorClosed
        {
            get { return cartridgeDoorClosed; }
            set
            {
                // The event is raised only when the value really changes. Assigning the current
                // value again notifies nobody.
                if (cartridgeDoorClosed != value)
                {
                    cartridgeDoorClosed = value;
                    // The name string must match the property name exactly, or listeners filtering
                    // on the name will miss the change after a rename.
                    OnPropertyChanged("CartridgeDoorClosed");
                }
            }
        }

        private bool cartridgeInserted;

        /// <summary>
        /// Whether a cartridge is inserted or not.
        /// </summary>
        public bool CartridgeInserted
        {
            get { return cartridgeInserted; }
            set
            {
                if (cartridgeInserted != value)
                {
                    cartridgeInserted = value;
                    OnPropertyChanged("CartridgeInserted");
                }
            }
        }

        private bool highVoltageOn;

        /// <summary>
        /// Whether the high voltage source is on or off.
        /// </summary>
        public bool HighVoltageOn
        {
            get { return highVoltageOn; }
            set
            {
                if (highVoltageOn != value)
                {
                    highVoltageOn = value;
                    OnPropertyChanged("HighVoltageOn");
                }
            }
        }

        private bool cartridgeLatched;

        /// <summary>
        /// Whether a cartridge is latched in its position or not.
        /// </summary>
        public bool CartridgeLatched
        {
            get { return cartridgeLatched; }
            set
            {
                if (cartridgeLatched != value)
                {
                    cartridgeLatched = value;
                    OnPropertyChanged("CartridgeLatched");
                }
            }
        }

        private bool pressure1;

        /// <summary>
        /// Whether pressure 1 is active.
        /// </summary>
        public bool Pressure1
        {
            get { return pressure1; }
            set
            {
                if (pressure1 != value)
                {
                    pressure1 = value;
                    OnPropertyChanged("Pressure1");
                }
            }
        }

        private bool pressure2;

        /// <summary>
        /// Whether pressure 2 is active.
        /// </summary>
        public bool Pressure2
        {
            get { return pressure2; }
            set
            {
                if (pressure2 != value)
                {
                    pressure2 = value;
                    OnPropertyChanged("Pressure2");
                }
            }
        }

        private bool sampleDoorClosed;

        /// <summary>
        /// Whether the sample door is closed or not
        /// </summary>
        public bool SampleDoorClosed
        {
            get { return sampleDoorClosed; }
            set
            {
                if (sampleDoorClosed != value)
                {
                    sampleDoorClosed = value;
                    OnPropertyChanged("SampleDoorClosed");
                }
            }
        }

        private bool connected;

        /// <summary>
        /// Whether the instrument is connected or not.
        /// </summary>
        public bool Connected
        {
            get { return connected; }
            set
            {
                if (connected != value)
                {
                    connected = value;
                    OnPropertyChanged("Connected");
                }
            }
        }



		#region Clone

		/// <summary>
		/// Create a separate copy of this object.
		/// </summary>
		public InstrumentStatus DeepClone()
		{
            // The cast assumes Clone returns an object of this runtime type; any other type throws
            // InvalidCastException. How deep the copy goes is decided by Clone.
            return (InstrumentStatus)Clone();
        }

		#endregion


        /// <summary>
		/// Returns a <see cref="string"/> that represents the current object.
		/// </summary>
		public override string ToString()
		{
            // The arguments are not in declaration order: latched comes before inserted, and high
            // voltage is last. The resource text picks them by position, so changing this order
            // changes which label each flag is printed under.
            return StringFormatter.Format(Messages.InstrumentStatus_ToString,
                cartridgeDoorClosed, cartridgeLatched, cartridgeInserted, pressure1, pressure2, 
                sampleDoorClosed, connected, highVoltageOn);

		}
	}
}

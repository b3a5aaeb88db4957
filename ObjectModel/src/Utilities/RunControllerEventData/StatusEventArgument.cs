using Welrevia.ObjectModel.Models.Environment;

namespace Welrevia.ObjectModel.Models.Utilities.RunControllerEventData
{
    /// <summary>
    /// Describes Status of instrument.
    /// </summary>
    public sealed class StatusEventArgument
    {
        #region File Scope Data Members
        private InstrumentStatus instrumentStatus;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="StatusEventArgument"/> class from the status word of the
        /// instrument (bit0/bit1: pressure sensors ok, bit2: cartridge door closed, bit3: sample door closed,
        /// bit8: cartridge latched).
        /// </summary>
        /// <param name="status">The status word of the instrument.</param>
        /// <param name="connected">Whether the instrument is connected.</param>
        public StatusEventArgument(int status, bool connected)
        {
            this.instrumentStatus = new InstrumentStatus
            {
                Pressure1 = (status & 0x001) != 0,
                Pressure2 = (status & 0x002) != 0,
                CartridgeDoorClosed = (status & 0x004) != 0,
                SampleDoorClosed = (status & 0x008) != 0,
                CartridgeLatched = (status & 0x100) != 0,
                Connected = connected
            };
        }

        /// <summary>
        /// Gets or sets the Status of the Instrument
        /// </summary>
        public InstrumentStatus Status
        {
            get
            {
                return this.instrumentStatus;
            }
            set
            {
                this.instrumentStatus = value;
            }
        }
    }
}

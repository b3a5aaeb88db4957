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

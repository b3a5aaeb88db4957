using System.ComponentModel;

namespace Welrevia.ObjectModel.Models.Utilities.RunControllerEventData
{
    #region Events

    /// <summary>
    /// Represents the instrument id event argument required for the event.
    /// </summary>
    [LicenseProvider(typeof(SharedLicenseProvider))]
    public sealed class InstrumentIdEventArgument
    {
        #region Properties

        /// <summary>
        /// The instrument serial number
        /// </summary>
        private string instrumentId;

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="InstrumentIdEventArgument"/> class.
        /// </summary>
        /// <param name="instrumentId">The instrument id.</param>
        public InstrumentIdEventArgument(string instrumentId)
        {
            LicenseManager.Validate(typeof(InstrumentIdEventArgument));
            this.InstrumentId = instrumentId;
        }
        #endregion Constructor

        #region Properties

        /// <summary>
        /// Gets or sets the Instrument Id.
        /// </summary>
        /// <value>The Instrument Id.</value>
        public string InstrumentId
        {
            get { return this.instrumentId; }
            set { this.instrumentId = value; }
        }
        #endregion Properties
    }
    #endregion Events
}

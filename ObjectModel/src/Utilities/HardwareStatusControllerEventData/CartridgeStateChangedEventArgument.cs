namespace Welrevia.ObjectModel.Models.Utilities.HardwareStatusControllerEventData
{
    using System;

    /// <summary>
    /// Provides data for the event that the state of the cartridge changed.
    /// </summary>
    public class CartridgeStateChangedEventArgument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CartridgeStateChangedEventArgument"/> class.
        /// </summary>
        /// <param name="pluggedIn">A value indicating whether a cartridge is plugged in.</param>
        /// <param name="cartridgeId">The identifier of the cartridge.</param>
        /// <param name="cartridgeType">The name of the cartridge type.</param>
        /// <param name="expirationDate">The expiration date of the cartridge.</param>
        /// <param name="runsLeft">The regular runs left.</param>
        /// <param name="calibrationRunsLeft">The calibration runs left.</param>
        public CartridgeStateChangedEventArgument(bool pluggedIn, string cartridgeId, string cartridgeType, DateTime expirationDate, int runsLeft, int calibrationRunsLeft)
        {
            this.PluggedIn = pluggedIn;
            this.CartridgeId = cartridgeId;
            this.CartridgeType = cartridgeType;
            this.ExpirationDate = expirationDate;
            this.RunsLeft = runsLeft;
            this.CalibrationRunsLeft = calibrationRunsLeft;
        }

        /// <summary>
        /// Gets a value indicating whether a cartridge is plugged in.
        /// </summary>
        public bool PluggedIn { get; private set; }

        /// <summary>
        /// Gets the identifier of the cartridge.
        /// </summary>
        public string CartridgeId { get; private set; }

        /// <summary>
        /// Gets the name of the cartridge type.
        /// </summary>
        public string CartridgeType { get; private set; }

        /// <summary>
        /// Gets the expiration date of the cartridge.
        /// </summary>
        public DateTime ExpirationDate { get; private set; }

        /// <summary>
        /// Gets the regular runs left.
        /// </summary>
        public int RunsLeft { get; private set; }

        /// <summary>
        /// Gets the calibration runs left.
        /// </summary>
        public int CalibrationRunsLeft { get; private set; }
    }
}

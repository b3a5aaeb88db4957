namespace Welrevia.ObjectModel.Models.Utilities.RunControllerEventData
{
    /// <summary>
    /// Provides data for the cartridge event of the run controller.
    /// </summary>
    public class CartridgeEventArgument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CartridgeEventArgument"/> class.
        /// </summary>
        /// <param name="pluggedIn">A value indicating whether a cartridge is plugged in.</param>
        /// <param name="regularRuns">The regular runs left on the cartridge.</param>
        /// <param name="calibrationRuns">The calibration runs left on the cartridge.</param>
        /// <param name="cartridgeId">The identifier of the cartridge.</param>
        public CartridgeEventArgument(bool pluggedIn, int regularRuns, int calibrationRuns, string cartridgeId)
        {
            this.PluggedIn = pluggedIn;
            this.RegularRuns = regularRuns;
            this.CalibrationRuns = calibrationRuns;
            this.CartridgeId = cartridgeId;
        }

        /// <summary>
        /// Gets a value indicating whether a cartridge is plugged in.
        /// </summary>
        public bool PluggedIn { get; private set; }

        /// <summary>
        /// Gets the regular runs left on the cartridge.
        /// </summary>
        public int RegularRuns { get; private set; }

        /// <summary>
        /// Gets the calibration runs left on the cartridge.
        /// </summary>
        public int CalibrationRuns { get; private set; }

        /// <summary>
        /// Gets the identifier of the cartridge.
        /// </summary>
        public string CartridgeId { get; private set; }
    }
}

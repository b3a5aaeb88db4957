using Welrevia.ObjectModel.Models.Environment;
using Welrevia.ObjectModel.Models.Utilities;

namespace Welrevia.Infrastructure.Interfaces.Instrument
{
    /// <summary>
    /// Service for instrument status, cartridge memory card data and the device connection.
    /// ConnectToDevice and DisconnectFromDevice return false when the device is already in the
    /// requested state, so false alone is not a failure. IsTryingConnectToDevice and
    /// IsTryingToDisconnectFromDevice report whether such a change is still in progress.
    /// IsDeviceAvailable also counts a mock device, so a true result does not mean real hardware is
    /// connected.
    /// </summary>
    public interface IHardwareStatusController : IService
	{
        /// <summary>
        /// Gets the current InstrumentStatus
        /// </summary>
		InstrumentStatus GetInstrumentStatus();

        /// <summary>
        /// Gets the current OperationStatus
        /// </summary>
        OperationStatus GetOperationStatus();

        /// <summary>
        /// Determines whether the device is operational
        /// </summary>
        bool IsDeviceOperational();

        /// <summary>
        /// Determines whether the device is available (either connected or mock)
        /// </summary>
        bool IsDeviceAvailable();

        /// <summary>
		/// Set the Operation Status
		/// </summary>
        void SetOperationStatus(OperationStatus status);

        /// <summary>
        /// Sets the calibration data to memory card.
        /// </summary>
        void SetCartridgeCalibrationData(CartridgeCalibrationData calData);

		/// <summary>
		/// Gets the calibration data from memory card.
		/// </summary>
		/// <returns>CalibrationData</returns>
		CartridgeCalibrationData GetCartridgeCalibrationData();

		/// <summary>
		/// Gets the cartridge information from memory card.
		/// </summary>
		Cartridge GetCartridgeInformation();

        /// <summary>
        /// Asks for a cartridge detection
        /// </summary>
        bool IsCartridgeInserted();

        /// <summary>
        /// Gets the hardware revision.
        /// </summary>
		string GetHardwareRevision();

        /// <summary>
        /// Gets the software revision.
        /// </summary>
        string GetSoftwareRevision();

        /// <summary>
        /// Sets the InstrumentID
        /// </summary>
        void SetInstrumentId(string instrId);

        /// <summary>
        /// Gets the instrument id.
        /// </summary>
        /// <returns>Instrument id</returns>
        string GetInstrumentId();

        /// <summary>
        /// Establishes the connection to instrument.
        /// </summary>
        /// <returns>False if it is already connected, otherwise true</returns>
        bool ConnectToDevice();

        /// <summary>
        /// Gets the connection status to instrument.
        /// </summary>
        /// <returns>True if Establishes the connection is in progress, otherwise false</returns>
        bool IsTryingConnectToDevice();

        /// <summary>
        /// Closes the connection to instrument.
        /// </summary>
        /// <returns>False if it is already disconnected, otherwise true</returns>
        bool DisconnectFromDevice();

        /// <summary>
        /// Gets the disconnection status to instrument.
        /// </summary>
        /// <returns>True if disconnecting is in progress, otherwise false</returns>
        bool IsTryingToDisconnectFromDevice();

        /// <summary>
        /// Gets the last used com channel name.
        /// </summary>
        /// <returns>COM Channel name and its Description</returns>
        string GetLastUsedComChannel();
    }
}

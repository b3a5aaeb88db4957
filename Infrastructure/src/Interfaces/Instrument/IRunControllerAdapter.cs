using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Welrevia.ObjectModel.Models.ProfileData.MethodData;
using Welrevia.ObjectModel.Models.Utilities;

namespace Welrevia.Infrastructure.Interfaces.Instrument
{
    /// <summary>
    /// Device commands, each named after its action with a Run suffix. The Read members return
    /// void, so the value they read is not delivered through this interface.
    /// </summary>
    public interface IRunControllerAdapter : IService
    {
        /// <summary>
        /// Called to abort running execution.
        /// </summary>
        void AbortCurrentExecutionRun();

        /// <summary>
        /// Takes the port name on which the device is activated.
        /// </summary>
        void ActivateDeviceRun(string portName);

        void CloseMainValveRun();

        void DeactivateDeviceRun();

		/// <summary>
		/// Decrements the calibration runs.
		/// </summary>
		void DecrementCalibrationRunsRun();

        void DecrementRegularRunsRun();

		/// <summary>
        /// Perform a detector test
        /// </summary>
        void DetectorTestRun(int duration, double riseTime);

        /// <summary>
        /// Executes a list of actions that are passed in.
        /// </summary>
        /// <param name="action">The method action to be executed.</param>
        void ExecuteActionRun(MethodAction action);

        /// <summary>
        /// Execute command on the device.
        /// </summary>
        /// <param name="command">The command to execute.</param>
        void ExecuteCommandRun(string command);

        /// <summary>
        /// Reads the firmware version.
        /// </summary>
        /// <returns>Firmware version with string format</returns>
        string GetFirmwareVersionRun();

        void InitializeStepperBoardsRun();

		/// <summary>
		/// Latches the cartridge.
        /// </summary>
		void LatchCartridgeRun();

        /// <summary>
        /// The Y position is absolute. The bool chooses whether the horizontal Z motor is up.
        /// </summary>
        void MoveAbsoluteRun(int verticalYPosition, bool horizontalZUp);

        /// <summary>
        /// Steps are relative to the motor's current position. The sign gives the direction.
        /// </summary>
        void MoveRelativeRun(MotorRun motor, int steps);

        [SuppressMessage("Microsoft.Naming", "CA1702", Justification = "MoveToHomeRun is the correct casing.")]
        void MoveToHomeRun();

        void MoveToLoadBufferRun();

        void MoveToWaterparkRun();

        void OpenMainValveRun();

        void OpenPurgeValveRun(int duration);

        /// <summary>
        /// Returns nothing. The position is reported elsewhere, as for the other Read members.
        /// </summary>
        void ReadCurrentAbsolutePositionRun(MotorRun motor);

        void ReadInstrumentIdRun();

        void ReadMotorCoordinatesRun();

        /// <summary>
        /// Read one or both sensors of a motor reporting a ReadSensorIndication to the given target
        /// </summary>
        void ReadSensorRun(MotorRun motor, SensorPositionRun sensorPosition);

        void SetHalfStepModeRun(MotorRun motor);

        void SetHeightRun(int heightZPosition);

        void SwitchOffTestModeRun(MotorRun motor);

        void SwitchOnTestModeRun(MotorRun motor);

		/// <summary>
		/// Unlatches the cartridge.
		/// </summary>
		void UnlatchCartridgeRun();

        /// <summary>
        /// Writes the given id. ReadInstrumentIdRun reads it back without returning it.
        /// </summary>
        void WriteInstrumentIdRun(string id);

        void WriteMotorCoordinatesRun(MotorCoordinates coordinates);

		#region analytical library related function

        /// <summary>
        /// Initializes the analytical library used by the members of this region.
        /// </summary>
        void InitializeLibraryRun();

        void ReleaseLibraryRun();

        /// <summary>
        /// The adjust separation time and rise time are passed with the actions, not taken from the
        /// actions themselves.
        /// </summary>
        void ExecuteMethodRun(List<MethodAction> actions, int currentAdjustSeparationTime, double riseTime);

        void AdjustSeparationTimeRun(int time);

        /// <summary>
        /// Takes the same actions and adjust separation time as ExecuteMethodRun, without the rise
        /// time.
        /// </summary>
        int EstimateTimeRun(List<MethodAction> actions, int currentAdjustSeparationTime);

		#endregion
		#region Mock Device Properties

        /// <summary>
        /// Mock device properties are plain strings keyed by MockProperty. Callers format and parse
        /// the values themselves.
        /// </summary>
        string GetMockDeviceProperty(MockProperty key);

        void SetMockDeviceProperty(MockProperty key, string value);

		#endregion
	}
}

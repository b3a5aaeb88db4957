/*
 * Names the instrument operations that can be run asynchronously, from valve, cartridge and motor
 * commands to reads of ids, sensors, positions and coordinates.
 */
using Microsoft.Practices.Composite.Events;

using Welrevia.Utility;

namespace Welrevia.Instrument.RunController
{
	public enum AsynchronousMethodsVoid
	{
		/// <summary>
		/// Values are implicit and follow declaration order, from 0 here to 31 for NoMethod, so
		/// inserting a member shifts every later value.
		/// </summary>
		AbortCurrentExecutionRun,
		ActivateDeviceRun,
		CloseMainValveRun,
		DeactivateDeviceRun,
		DecrementCalibrationRunsRun,
		DecrementRegularRunsRun,
		DetectorTestRun,
		ExecuteActionRun,
		InitializeStepperBoardsRun,
		LatchCartridgeRun,
		MoveAbsoluteRun,
		MoveRelativeRun,
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702", Justification = "To be reviewed by jdoe.")]
		MoveToHomeRun,
		MoveToLoadBufferRun,
		MoveToWaterparkRun,
		OpenMainValveRun,
		OpenPurgeValveRun,
		SetHalfStepModeRun,
		SetHeightRun,
		SwitchOffTestModeRun,
		SwitchOnTestModeRun,
		UnlatchCartridgeRun,
		WriteInstrumentIdRun,
		WriteMotorCoordinatesRun,
		ExecuteCommandRun,
		ReadCurrentAbsolutePositionRun,
		ReadInstrumentIdRun,
		ReadMotorCoordinatesRun,
		ReadSensorRun,
		ExecuteMethodRun,
		NoMethod
	}
}

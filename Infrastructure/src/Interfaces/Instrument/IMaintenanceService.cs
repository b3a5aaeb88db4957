using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.ObjectModel.Models.ProfileData.MethodData;
using Welrevia.ObjectModel.Utilities;
using Welrevia.Utility.Collections;
using Welrevia.ObjectModel.Models.SystemCheck;

namespace Welrevia.Infrastructure.Interfaces.Instrument
{
	/// <summary>
	/// Service behind the maintenance pages. It covers motor teaching and movement, purge,
	/// latching, the N2 bottle and direct firmware commands. Purge, LongPurge and OpenPurgeValve
	/// report through an int, either the ok status or an error code. The members in the GUI control
	/// region only answer whether an action may be offered. They do not perform it.
	/// </summary>
	public interface IMaintenanceService : IService
	{
		/// <summary>
		/// Asks for a cartridge detection
		/// </summary>
		bool IsCartridgeInserted();

		/// <summary>
		///  Saves the absolute motor coordinates of the device in the storage card
		/// </summary>
		/// <param name="rowDY">The RowDY absolute positon to be saved</param>
		/// <param name="marker1Y">The Marker1Y absolute positon to be saved</param>
		/// <param name="heightZ">The HeightZ absolute positon to be saved</param>
		void SetMotorTeachingValues(int rowDY, int marker1Y, int heightZ);

		/// <summary>
		/// Sets the sensor and hardware values for Height-Z motor
		/// </summary>
		void SetHeight();

        /// <summary>
        /// Updates the gs configuration parameters.
        /// </summary>
        void GetMotorCoordinates();

		/// <summary>
		/// Get the current absolute position of Motor-Y | Motor-Z | Motor-Z-Push
		/// </summary>
		/// <param name="motor">Motor Name</param>
		void ReadCurrentAbsolutePosition(MotorRun motor);

		/// <summary>
		/// Move a motor by its steps
		/// </summary>
		/// <param name="motor">Motor to move</param>
		/// <param name="steps">steps to move in Half steps </param>
		void MoveMotorStep(MotorRun motor, int steps);

		/// <summary>
		/// Moves motor to the specified position.
		/// </summary>
		/// <param name="pos">The position.</param>
		void MoveToMotorPosition(Position pos);

		/// <summary>
		/// Moves Y and Z motor to the defined position.
		/// </summary>
		/// <param name="pos">The position.</param>
		void MoveToVerticalPosition(VerticalPosition pos);

        /// <summary>
        /// Move both motors to their home position
        /// </summary>
        void MoveToHome();

		/// <summary>
		/// Initializes the motor teaching execution.
		/// </summary>
		void InitMotorTeaching();

		/// <summary>
		/// Cancels the motor teaching the execution.
		/// </summary>
		void CancelMotorTeaching();

		/// <summary>
		/// Moves device to park position. Called from initialize dialog.
		/// </summary>
		void Park();

		/// <summary>
		/// Moves device to load position. Called from initialize dialog.
		/// </summary>
		void Load();

		/// <summary>
		/// Execute a device command with no parameter
		/// </summary>
		/// <param name="command"> command name</param>
		void ExecuteInstrumentCommand(string command);

		/// <summary>
		/// Execute a device command with parameter list
		/// </summary>
		/// <param name="commandToExecute">Command to execute</param>		
		/// <param name="parameterList">Parameter list to execute the command</param>
		void ExecuteFirmwareCommand(FirmwareCommand commandToExecute, List<string> parameterList);

		/// <summary>
		/// Executes the method actions.
		/// </summary>
        /// <param name="methodAction">The method action to be executed.</param>
        void ExecuteAction(MethodAction methodAction);

		/// <summary>
		/// Gets the instrument command names.
		/// </summary>
		/// <returns>Command names list</returns>
		WelreviaObservableList<FirmwareCommand> GetInstrumentCommandNames();

		/// <summary>
		/// Performs instrument's purge for the desired time. The result is stored in results table.
		/// </summary>
		/// <returns>Returns StatusOkObserverPattern or error code</returns>
		int Purge();

		/// <summary>
		/// Performs instrument's long purge for the desired time. The result is stored in results table.
		/// </summary>
		/// <returns>Returns StatusOkObserverPattern or error code</returns>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Justification = "Type name is required here for differentiating between different kinds of purge actions.")]
		int LongPurge();

		/// <summary>
		/// Opens the purge valve.
		/// </summary>
		/// <returns>Returns Status Ok Observer Pattern or error code</returns>
		int OpenPurgeValve();

		/// <summary>
		/// Latch the cartridge.
		/// </summary>
		void LatchCartridge();

		/// <summary>
		/// Unlatches the cartridge.
		/// </summary>
		void UnlatchCartridge();

		/// <summary>
		/// Empties N2 bottle
		/// </summary>
		int EmptyN2Bottle();

		/// <summary>
		/// Aborts the execution currently running on the instrument. ITestService has a member of
		/// the same name for its own executions.
		/// </summary>
		void AbortExecution();

		#region GUI control
		/// <summary>
		/// Answers whether the user may open the service environment at all. The checks below only
		/// matter once this one allows entry.
		/// </summary>
		bool CanEnterServiceEnvironment();

		/// <summary>
		/// Covers both LatchCartridge and UnlatchCartridge.
		/// </summary>
		bool CanLatchUnlatchCartridge();

		/// <summary>
		/// Checked before offering InitMotorTeaching and the teaching steps.
		/// </summary>
		bool CanPerformMotorTeaching();

		/// <summary>
		/// Checked before offering Purge.
		/// </summary>
		bool CanPurge();

		/// <summary>
		/// Checked before offering EmptyN2Bottle.
		/// </summary>
		bool CanEmptyN2Bottle();

		/// <summary>
        /// Firmware command execution needed. e.g. "ReadMemory 0x0;4" returns the memory region, which contains the device ID.
        /// </summary>
        /// <returns>true if the user is allowed to send non standard instrument commands directly.</returns>
        bool CanControlInstrumentViaTerminal();

		/// <summary>
		/// Checked before offering Load.
		/// </summary>
		bool CanPerformLoadPosition();

		/// <summary>
		/// Checked before offering Park.
		/// </summary>
		bool CanPerformParkPosition();
		#endregion
    }
}

using System;
using System.Diagnostics.CodeAnalysis;
using Welrevia.ObjectModel.Models.SystemCheck;

namespace Welrevia.Infrastructure.Interfaces.Instrument
{
	/// <summary>
	/// Service for the complete system check, the leakage test and the troubleshooting export. Most
	/// test steps return an int status. CheckPressure and DetectorTestPermitted return bool.
	/// </summary>
	public interface ITestService : IService
	{
		#region Complete System Check
		/// <summary>
		/// Asks for a cartridge detection
		/// </summary>
		bool IsCartridgeInserted();

        /// <summary>
        /// Returns an int status, as do MovementCheck, DetectorTest and QCDetectorTest.
        /// </summary>
        int InitialMoveToHome();

		int MovementCheck();

		int DetectorTest();

        int QCDetectorTest();

        /// <summary>
        /// Separate from CanStartDetectorTest and CanPerformDetectorTestAsSystemTest in the GUI
        /// control region.
        /// </summary>
        bool DetectorTestPermitted();

		#endregion

		#region Leakage Test
		/// <summary>
		/// Opens the purge valve.
		/// </summary>
		/// <param name="duration">Duration in 100ms</param>
		void OpenPurgeValve(short duration);

		/// <summary>
		/// Counterpart of CloseMainValve in the leakage test region.
		/// </summary>
		void OpenMainValve();

		void CloseMainValve();

		/// <summary>
		/// The suppression only keeps the BuildUp spelling. The name stays as it is.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1702", Justification = "The suggestion 'Buildup' does not make sense (with regards to the function content) [XY].")]
		int BuildUpInternalPressure();

		bool CheckPressure();

		int PressureTest();
		#endregion

		#region Troubleshooting
		/// <summary>
		/// Copies the diagnostic table to troubleshooting folder.
		/// </summary>
		/// <param name="startDateTime">The start date time.</param>
		/// <param name="endDateTime">The end date time.</param>
		/// <param name="moveDetectorTest">if set to <c>true</c> move detector test.</param>
		/// <param name="moveFilterCheck">if set to <c>true</c> move filter check.</param>
		/// <param name="moveLeakageTest">if set to <c>true</c> move leakage test.</param>
		/// <param name="moveMovementCheck">if set to <c>true</c> move movement check.</param>
		/// <param name="copyMainLog">if set to <c>true</c> copy main log.</param>
		/// <param name="copyIvdLog">if set to <c>true</c> copy IVD log.</param>
		/// <param name="copyInstrumentLog">if set to <c>true</c> copy instrument log.</param>
		/// <param name="copyUserLog">if set to <c>true</c> copy user log.</param>
		/// <param name="copyViewLog">if set to <c>true</c> copy view log.</param>
		/// <param name="copyServiceLog">if set to <c>true</c> copy service log.</param>
		/// <param name="copyPersistenceLog">if set to <c>true</c> copy persistence log.</param>
		/// <param name="copyErrorlog">if set to <c>true</c> copy error log.</param>
		/// <param name="copyOtherlog">if set to <c>true</c> copy other log.</param>
		void CopyToTroubleshootFolder(DateTime startDateTime, DateTime endDateTime, bool moveDetectorTest, bool moveFilterCheck, bool moveLeakageTest, bool moveMovementCheck, bool copyMainLog, bool copyIvdLog, bool copyInstrumentLog, bool copyUserLog, bool copyViewLog, bool copyServiceLog, bool copyPersistenceLog, bool copyErrorlog, bool copyOtherlog);

		/// <summary>
		/// Saves the test log to user download folder registered in SecuritySettings.xml.
		/// </summary>
		/// <param name="testResult">System test result</param>
		void SaveSystemTestLog(SystemTest testResult);

		/// <summary>
		/// Aborts the test execution currently running.
		/// </summary>
		void AbortExecution();

		#endregion

		#region GUI control

		/// <summary>
		/// The members in this region only answer whether an action may be offered. They do not
		/// perform it.
		/// </summary>
		bool CanEnterServiceEnvironment();

		bool CanStartDetectorTest();

		/// <summary>
		/// Checked before offering the filter check workflow.
		/// </summary>
		bool CanPerformFilterCheck();

		bool CanPerformDetectorTestAsSystemTest();

		/// <summary>
		/// Checked before offering the leakage test workflow.
		/// </summary>
		bool CanPerformLeakageTest();

		/// <summary>
		/// Checked before offering the sensor and movement check.
		/// </summary>
		bool CanPerformSensorAndMovementCheck();

		bool CanPerformSystemCheck();

		/// <summary>
		/// Checked before offering CopyToTroubleshootFolder.
		/// </summary>
		bool CanCopyToTroubleshootFolder();

		/// <summary>
		/// Checked before offering SaveSystemTestLog.
		/// </summary>
		bool CanSaveSystemTestLog();

		#endregion
    }
}

using Welrevia.ObjectModel.Models.OrderData;
using Welrevia.ObjectModel.Models.Utilities;

namespace Welrevia.Infrastructure.Interfaces.Process
{
    /// <summary>
    /// Entry point for running orders and cartridge calibration. CheckOrder and ExecuteOrder return
    /// nothing and take an OrderValidationList for the errors and warnings.
    /// </summary>
    public interface IProcessController
    {
        /// <summary>
        /// Executes the order.
        /// </summary>
        /// <param name="order">The order.</param>
        /// <param name="validationErrorsAndWarnings">The order validation errors and warnings.</param>
        /// <param name="startedUnchecked">Whether or not the order was started unchecked, e.g. skipping checks for calibration requirements.</param>
        void ExecuteOrder(Order order, OrderValidationList validationErrorsAndWarnings, bool startedUnchecked);

        /// <summary>
        /// Calibrates the cartridge.
        /// </summary>
        void CalibrateCartridge();

        /// <summary>
        /// Checks the order for validity.
        /// </summary>
        /// <param name="order">The order.</param>
        void CheckOrder(Order order, OrderValidationList validationErrorsAndWarnings);

        /// <summary>
        /// Accepts the and store calibration.
        /// </summary>
        /// <param name="accepted">The accepted.</param>
        /// <param name="calibrationMarkerLotNo"></param>
        void AcceptAndStoreCalibration(bool accepted, string calibrationMarkerLotNo);

        /// <summary>
        /// Aborts the process .
        /// </summary>
        void AbortProcess();

        /// <summary>
        /// Aborts the calibration.
        /// </summary>
        void AbortCalibration();

        /// <summary>
        /// Adjusts the total separation time and returns the next separation time.
        /// </summary>
        /// <param name="adjustTime">The adjust time.</param>
        /// <returns>next separation time</returns>
        int AdjustSeparationTime(int adjustTime);

        /// <summary>
        /// Determines whether this instrument can run a QC Feature Program.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instrument can run a QC Feature Program; otherwise, <c>false</c>.
        /// </returns>
        bool CanPerformQC();

        /// <summary>
        /// Checked before offering a process profile run, like CanPerformQC.
        /// </summary>
        bool CanPerformProcessProfile();

        /// <summary>
        /// Checked before offering CalibrateCartridge.
        /// </summary>
        bool CanPerformCartridgeCalibration();

        /// <summary>
        /// Returns nothing and takes the validation list, like CheckOrder.
        /// </summary>
        void CheckCalibration(OrderValidationList validationErrorsAndWarnings);

        /// <summary>
        /// Determines whether this instance is cartridge calibration in progress.
        /// </summary>
        bool IsCartridgeCalibrationInProgress();
    }
}

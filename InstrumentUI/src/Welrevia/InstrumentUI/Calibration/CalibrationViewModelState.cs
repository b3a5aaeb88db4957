/*
 * States of the calibration view model, with implicit values 0 to 6 in declaration order.
 */
namespace Welrevia.InstrumentUI.Calibration
{
    public enum CalibrationViewModelState
    {
        Aborting,
        CalibrationRunInProgress,
        FinishingCalibration,
        Idle,
        Invalid,
        Inactive,
        WaitingForAcceptResults
    }
}

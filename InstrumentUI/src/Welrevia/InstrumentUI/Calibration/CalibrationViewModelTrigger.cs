/*
 * Triggers for the calibration view model, paired with CalibrationViewModelState, with implicit
 * values 0 to 9 in declaration order.
 */
namespace Welrevia.InstrumentUI.Calibration
{
    public enum CalibrationViewModelTrigger
    {
        Abort,
        Aborted,
        DiscardOrAcceptResult,
        Activate,
        CalibrationCompletelyFinished,
        CalibrationRunFinished,
        Deactivate,
        Error,
        Initialize,
        StartCalibration
    }
}

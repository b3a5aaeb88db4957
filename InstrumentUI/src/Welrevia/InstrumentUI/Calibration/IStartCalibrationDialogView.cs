namespace Welrevia.InstrumentUI.Calibration
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the start calibration dialog.
    /// </summary>
    public interface IStartCalibrationDialogView : IView
    {
    }
}

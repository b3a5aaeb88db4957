namespace Welrevia.InstrumentUI.Calibration
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the finish calibration dialog.
    /// </summary>
    public interface IFinishCalibrationDialogView : IView
    {
    }
}

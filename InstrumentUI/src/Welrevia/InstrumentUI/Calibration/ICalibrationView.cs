namespace Welrevia.InstrumentUI.Calibration
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the calibration tab.
    /// </summary>
    public interface ICalibrationView : IView
    {
    }
}

/*
 * Chooses between the gel image overview and the electropherogram overview of calibration.
 */
namespace Welrevia.InstrumentUI.Calibration
{
    public enum CalibrationViewMode
    {
        GelImageOverview,
        ElectropherogramOverview
    }
}

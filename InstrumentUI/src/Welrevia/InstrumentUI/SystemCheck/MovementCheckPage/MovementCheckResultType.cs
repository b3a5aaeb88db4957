/*
 * Separates a per-sensor result from the overall result of the movement check.
 */
namespace Welrevia.InstrumentUI.SystemCheck.MovementCheckPage
{
    public enum MovementCheckResultType
    {
        SensorResult,
        OverallResult
    }

}

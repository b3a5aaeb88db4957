/*
 * Motor selection: Y, Z, or both together, valued 0 to 2.
 */
namespace Welrevia.InstrumentUI.Maintenance.MotorTeaching
{
    public enum CurrentMotorRunDirection
    {
        YMotor = 0,
        ZMotor = 1,
        YZMotor = 2
    }
}

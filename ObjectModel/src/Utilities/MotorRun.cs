namespace Welrevia.ObjectModel.Models.Utilities
{
    /// <summary>
    /// Motor enumeration.
    /// </summary>
    /// <remarks>
    /// Used as parameter in the Command MTn.
    /// </remarks>
    public enum MotorRun
    {
        /// <summary>
        /// The motor responsible for y axis movement.
        /// </summary>
        YMotor = 0,

        /// <summary>
        /// The motor responsible for z axis movement.
        /// </summary>
        ZMotor = 1
    }
}

namespace Welrevia.ObjectModel.Models.Utilities
{
    /// <summary>
    /// The definition of the sensor positions to be read with the SEn run task command.
    /// </summary>
    public enum SensorPositionRun
    {
        /// <summary>
        /// The sensor will be read in the FRONT position.
        /// Only applicable for sensors that can be positioned along the line (as opposed to a fixed position).
        /// Value: 0.
        /// </summary>
        Front = 0,

        /// <summary>
        /// The sensor will be read in the BACK position.
        /// Only applicable for sensors that can be positioned along the line (as opposed to a fixed position).
        /// Value: 1.
        /// </summary>
        Back = 1,

        /// <summary>
        /// The sensor will be read in the DOWN position.
        /// (This is never used.)
        /// Only applicable for sensors that can be positioned along the line (as opposed to a fixed position).
        /// Value: 0.
        /// </summary>
        Down = 0,

        /// <summary>
        /// The sensor will be read in the UP position.
        /// (This is never used.)
        /// Only applicable for sensors that can be positioned along the line (as opposed to a fixed position).
        /// Value: 1.
        /// </summary>
        Up = Back
    }
}

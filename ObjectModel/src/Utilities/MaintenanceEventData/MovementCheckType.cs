using Welrevia.Utility.Internationalization;

namespace Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData
{
    /// <summary>
    /// Various movement test types, YSensors/ZSensors.
    /// </summary>
    public enum MovementCheckType
    {
        /// <summary>
        /// Represents the Movement check for front, centerY, and back respectively
        /// </summary>
        [EnumDisplayName("MovementCheckType_YSensors", typeof(Welrevia.ObjectModel.Resources.Messages))]
        YSensors,

        /// <summary>
        /// Represents the Movement check for down, center, and up respectively
        /// </summary>
        [EnumDisplayName("MovementCheckType_ZSensors", typeof(Welrevia.ObjectModel.Resources.Messages))]
        ZSensors
    }
}

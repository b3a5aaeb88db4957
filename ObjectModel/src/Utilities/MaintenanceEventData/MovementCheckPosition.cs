using Welrevia.Utility.Internationalization;

namespace Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData
{
    /// <summary>
    /// The various movement check positions.
    /// </summary>
    public enum MovementCheckPosition
    {
        /// <summary>
        /// Represents position front of row A in Waterpark
        /// </summary>
        [EnumDisplayName("MovementCheckPosition_Front", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Front = 0,

        /// <summary>
        /// Represents position center in row D in Waterpark
        /// </summary>
        [EnumDisplayName("MovementCheckPosition_CenterY", typeof(Welrevia.ObjectModel.Resources.Messages))]
        CenterY = 1,

        /// <summary>
        /// Represents position back of row H in Waterpark
        /// </summary>
        [EnumDisplayName("MovementCheckPosition_Back", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Back = 2,

        /// <summary>
        /// Represents position down in row H in Waterpark
        /// </summary>
        [EnumDisplayName("MovementCheckPosition_Down", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Down = 3,

        /// <summary>
        /// Represents position center of row H in Waterpark
        /// </summary>
        [EnumDisplayName("MovementCheckPosition_CenterZ", typeof(Welrevia.ObjectModel.Resources.Messages))]
        CenterZ = 4,

        /// <summary>
        /// Represents position up of row H in Waterpark
        /// </summary>
        [EnumDisplayName("MovementCheckPosition_Up", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Up = 5
    }
}

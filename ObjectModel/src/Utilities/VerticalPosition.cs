using Welrevia.Utility.Internationalization;

namespace Welrevia.ObjectModel.Models.Utilities
{
    /// <summary>
    /// The currently display column.
    /// </summary>
    public enum VerticalPosition
    {
        /// <summary>
        /// Display the column at the Down position.
        /// </summary>
        [EnumDisplayName("VerticalPosition_Down", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Down,

        /// <summary>
        /// Display the column at the Up position.
        /// </summary>
        [EnumDisplayName("VerticalPosition_Up", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Up
    }
}

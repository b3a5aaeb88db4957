using Welrevia.Utility.Internationalization;

namespace Welrevia.ObjectModel.Models.Utilities
{
    /// <summary>
    /// All possible positions.
    /// </summary>
    public enum Position
    {
        /// <summary>
        /// No position.
        /// </summary>
        [EnumDisplayName("Str_Position_None", typeof(Welrevia.ObjectModel.Resources.Messages))]
        None = 0,

        /// <summary>
        /// The position of the waterpark.
        /// </summary>
        [EnumDisplayName("Str_Position_WP", typeof(Welrevia.ObjectModel.Resources.Messages))]
        WP = 1,

        /// <summary>
        /// The position of the water in jet.
        /// </summary>
        [EnumDisplayName("Str_Position_WI", typeof(Welrevia.ObjectModel.Resources.Messages))]
        WI = 2,

        /// <summary>
        /// The position of the buffer.
        /// </summary>
        [EnumDisplayName("Str_Position_Buf", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Buf = 3,

        /// <summary>
        /// The position of the marker 1.
        /// </summary>
        [EnumDisplayName("Str_Position_M1", typeof(Welrevia.ObjectModel.Resources.Messages))]
        M1 = 4,

        /// <summary>
        /// The position of the marker 2.
        /// </summary>
        [EnumDisplayName("Str_Position_M2", typeof(Welrevia.ObjectModel.Resources.Messages))]
        M2 = 5,

        /// <summary>
        /// The position of row a.
        /// </summary>
        [EnumDisplayName("Str_Position_A", typeof(Welrevia.ObjectModel.Resources.Messages))]
        A = 6,

        /// <summary>
        /// The position of row b.
        /// </summary>
        [EnumDisplayName("Str_Position_B", typeof(Welrevia.ObjectModel.Resources.Messages))]
        B = 7,

        /// <summary>
        /// The position of row c.
        /// </summary>
        [EnumDisplayName("Str_Position_C", typeof(Welrevia.ObjectModel.Resources.Messages))]
        C = 8,

        /// <summary>
        /// The position of row d.
        /// </summary>
        [EnumDisplayName("Str_Position_D", typeof(Welrevia.ObjectModel.Resources.Messages))]
        D = 9,

        /// <summary>
        /// The position of row e.
        /// </summary>
        [EnumDisplayName("Str_Position_E", typeof(Welrevia.ObjectModel.Resources.Messages))]
        E = 10,

        /// <summary>
        /// The position of row f.
        /// </summary>
        [EnumDisplayName("Str_Position_F", typeof(Welrevia.ObjectModel.Resources.Messages))]
        F = 11,

        /// <summary>
        /// The position of row g.
        /// </summary>
        [EnumDisplayName("Str_Position_G", typeof(Welrevia.ObjectModel.Resources.Messages))]
        G = 12,

        /// <summary>
        /// The position of row h.
        /// </summary>
        [EnumDisplayName("Str_Position_H", typeof(Welrevia.ObjectModel.Resources.Messages))]
        H = 13
    }
}

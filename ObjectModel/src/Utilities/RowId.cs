namespace Welrevia.ObjectModel.Models.Utilities
{
    using Welrevia.Utility.Internationalization;

    /// <summary>
    /// The enumeration used to identify a specific row.
    /// </summary>
    public enum RowId
    {
        /// <summary>
        /// The enumeration member used to identify the A row.
        /// </summary>
        [EnumDisplayName("RowId_A", typeof(Welrevia.ObjectModel.Resources.Messages))]
        A = 0,

        /// <summary>
        /// The enumeration member used to identify the B row.
        /// </summary>
        [EnumDisplayName("RowId_B", typeof(Welrevia.ObjectModel.Resources.Messages))]
        B = 1,

        /// <summary>
        /// The enumeration member used to identify the C row.
        /// </summary>
        [EnumDisplayName("RowId_C", typeof(Welrevia.ObjectModel.Resources.Messages))]
        C = 2,

        /// <summary>
        /// The enumeration member used to identify the D row.
        /// </summary>
        [EnumDisplayName("RowId_D", typeof(Welrevia.ObjectModel.Resources.Messages))]
        D = 3,

        /// <summary>
        /// The enumeration member used to identify the E row.
        /// </summary>
        [EnumDisplayName("RowId_E", typeof(Welrevia.ObjectModel.Resources.Messages))]
        E = 4,

        /// <summary>
        /// The enumeration member used to identify the F row.
        /// </summary>
        [EnumDisplayName("RowId_F", typeof(Welrevia.ObjectModel.Resources.Messages))]
        F = 5,

        /// <summary>
        /// The enumeration member used to identify the G row.
        /// </summary>
        [EnumDisplayName("RowId_G", typeof(Welrevia.ObjectModel.Resources.Messages))]
        G = 6,

        /// <summary>
        /// The enumeration member used to identify the H row.
        /// </summary>
        [EnumDisplayName("RowId_H", typeof(Welrevia.ObjectModel.Resources.Messages))]
        H = 7
    }
}

using Welrevia.Utility.Internationalization;

namespace Welrevia.ObjectModel.Models.Utilities
{
    /// <summary>
    /// The enumeration used to identify a specific column.
    /// </summary>
    public enum ColumnId
    {
        /// <summary>
        /// The enumeration member used to identify the Column1.
        /// </summary>
        [EnumDisplayName("ColumnId_Column1", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Column1 = 0,

        /// <summary>
        /// The enumeration member used to identify the Column2.
        /// </summary>
        [EnumDisplayName("ColumnId_Column2", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Column2 = 1,

        /// <summary>
        /// The enumeration member used to identify the Column3.
        /// </summary>
        [EnumDisplayName("ColumnId_Column3", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Column3 = 2,

        /// <summary>
        /// The enumeration member used to identify the Column4.
        /// </summary>
        [EnumDisplayName("ColumnId_Column4", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Column4 = 3,

        /// <summary>
        /// The enumeration member used to identify the Column5.
        /// </summary>
        [EnumDisplayName("ColumnId_Column5", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Column5 = 4,

        /// <summary>
        /// The enumeration member used to identify the Column6.
        /// </summary>
        [EnumDisplayName("ColumnId_Column6", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Column6 = 5,

        /// <summary>
        /// The enumeration member used to identify the Column7.
        /// </summary>
        [EnumDisplayName("ColumnId_Column7", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Column7 = 6,

        /// <summary>
        /// The enumeration member used to identify the Column8.
        /// </summary>
        [EnumDisplayName("ColumnId_Column8", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Column8 = 7,

        /// <summary>
        /// The enumeration member used to identify the Column9.
        /// </summary>
        [EnumDisplayName("ColumnId_Column9", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Column9 = 8,

        /// <summary>
        /// The enumeration member used to identify the Column10.
        /// </summary>
        [EnumDisplayName("ColumnId_Column10", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Column10 = 9,

        /// <summary>
        /// The enumeration member used to identify the Column11.
        /// </summary>
        [EnumDisplayName("ColumnId_Column11", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Column11 = 10,

        /// <summary>
        /// The enumeration member used to identify the Column12.
        /// </summary>
        [EnumDisplayName("ColumnId_Column12", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Column12 = 11,
    }
}

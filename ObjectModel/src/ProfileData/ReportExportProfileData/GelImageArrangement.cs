using Welrevia.Utility.Internationalization;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData
{
    /// <summary>
    /// This enumeration defines how many lanes are arranged in an exported gel image.
    /// </summary>
    public enum GelImageArrangement
    {
        /// <summary>
        /// Gel image with 8 lanes.
        /// </summary>
        [EnumDisplayName("Str_GelImageArrangement_GelImage08", typeof(Messages))]
        GelImage08 = 0,

        /// <summary>
        /// Gel image with 12 lanes.
        /// </summary>
        [EnumDisplayName("Str_GelImageArrangement_GelImage12", typeof(Messages))]
        GelImage12 = 1,

        /// <summary>
        /// Gel image with 16 lanes.
        /// </summary>
        [EnumDisplayName("Str_GelImageArrangement_GelImage16", typeof(Messages))]
        GelImage16 = 2,

        /// <summary>
        /// Gel image with 24 lanes.
        /// </summary>
        [EnumDisplayName("Str_GelImageArrangement_GelImage24", typeof(Messages))]
        GelImage24 = 3,

        /// <summary>
        /// Gel image with 32 lanes.
        /// </summary>
        [EnumDisplayName("Str_GelImageArrangement_GelImage32", typeof(Messages))]
        GelImage32 = 4,

        /// <summary>
        /// Gel image with 36 lanes.
        /// </summary>
        [EnumDisplayName("Str_GelImageArrangement_GelImage36", typeof(Messages))]
        GelImage36 = 5,

        /// <summary>
        /// Gel image with 48 lanes.
        /// </summary>
        [EnumDisplayName("Str_GelImageArrangement_GelImage48", typeof(Messages))]
        GelImage48 = 6
    }
}

using Welrevia.Utility.Internationalization;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData
{
    /// <summary>
    /// This enumeration defines the file type of an exported overview.
    /// </summary>
    public enum OverviewFileType
    {
        /// <summary>
        /// The overview is exported as TIFF file.
        /// </summary>
        [EnumDisplayName("Str_OverviewFileType_Tiff", typeof(Messages))]
        Tiff = 0
    }
}

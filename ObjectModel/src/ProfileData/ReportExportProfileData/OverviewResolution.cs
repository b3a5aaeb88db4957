using Welrevia.Utility.Internationalization;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData
{
    /// <summary>
    /// This enumeration defines the resolution of an exported overview.
    /// </summary>
    public enum OverviewResolution
    {
        /// <summary>
        /// Resolution of 75 dpi.
        /// </summary>
        [EnumDisplayName("Str_OverviewResolution_Resolution75", typeof(Messages))]
        Resolution75 = 0,

        /// <summary>
        /// Resolution of 150 dpi.
        /// </summary>
        [EnumDisplayName("Str_OverviewResolution_Resolution150", typeof(Messages))]
        Resolution150 = 1,

        /// <summary>
        /// Resolution of 300 dpi.
        /// </summary>
        [EnumDisplayName("Str_OverviewResolution_Resolution300", typeof(Messages))]
        Resolution300 = 2,

        /// <summary>
        /// Resolution of 600 dpi.
        /// </summary>
        [EnumDisplayName("Str_OverviewResolution_Resolution600", typeof(Messages))]
        Resolution600 = 3
    }
}

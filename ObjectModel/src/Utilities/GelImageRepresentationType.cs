using Welrevia.Utility.Internationalization;

namespace Welrevia.ObjectModel.Models.Utilities
{
    /// <summary>
    /// Display type of gel image.
    /// </summary>
    public enum GelImageRepresentationType
    {
        /// <summary>
        /// Default gel image type.
        /// </summary>
        [EnumDisplayName("Str_GelImageRepresentationType_Default", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Default = 0,

        /// <summary>
        /// Authentic gel image type.
        /// </summary>
        [EnumDisplayName("Str_GelImageRepresentationType_Authentic", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Authentic = 1,
        
        /// <summary>
        /// Inverse gel image type.
        /// </summary>
        [EnumDisplayName("Str_GelImageRepresentationType_Inverse", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Inverse = 2,
        
        /// <summary>
        /// Ultraviolet gel image type.
        /// </summary>
        [EnumDisplayName("Str_GelImageRepresentationType_Ultraviolet", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Ultraviolet = 3
    }
}

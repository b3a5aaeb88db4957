using Welrevia.Utility;
using Welrevia.Utility.Internationalization;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.InterfaceObjects
{
    ///<UsedImplicitly />
    public enum MarkerCompatibility
    {
        /// <summary>
        /// Elements can be added without restrictions. 
        /// </summary>
        [EnumDisplayName("Str_MarkerCompatibility_Green", typeof(Messages))]
        Green,
        
        /// <summary>
        /// Elements should not be added.
        /// </summary>
        [EnumDisplayName("Str_MarkerCompatibility_Yellow", typeof(Messages))]
        Yellow,
        
        /// <summary>
        /// Elements cannot be added.
        /// </summary>
        [EnumDisplayName("Str_MarkerCompatibility_Red", typeof(Messages))]
        RedCheckFailed,
        
        /// <summary>
        /// Elements whose colors are black cannot be added.
        /// </summary>
        [EnumDisplayName("Str_MarkerCompatibility_Black", typeof(Messages))]
        Black,
        
        /// <summary>
        /// Compatibility is not affected by the other items.
        /// </summary>
        [EnumDisplayName("Str_MarkerCompatibility_None", typeof(Messages))]
        None
    }
}

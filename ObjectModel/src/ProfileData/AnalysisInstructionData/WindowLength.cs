using Welrevia.Utility;
using Welrevia.Utility.Internationalization;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    /// <summary>
    /// Units of base pair length width in a window.
    /// </summary>
    public enum WindowLength
    {
        /// <summary>
        /// Specifies a window length of 5 basepairs.
        /// </summary>
        [EnumDisplayName("Str_WindowLength_Length5", typeof(Messages))]
        Length5 = 0,
        
        /// <summary>
        /// Specifies a window length of 15 basepairs.
        /// </summary>
        [EnumDisplayName("Str_WindowLength_Length15", typeof(Messages))]
        Length15 = 1,
        
        /// <summary>
        /// Specifies a window length of 25 basepairs.
        /// </summary>
        [EnumDisplayName("Str_WindowLength_Length25", typeof(Messages))]
        Length25 = 2,
        
        /// <summary>
        /// Specifies a window length of 50 basepairs.
        /// </summary>
        [EnumDisplayName("Str_WindowLength_Length50", typeof(Messages))]
        Length50 = 3,
        
        /// <summary>
        /// Specifies a window length of 100 basepairs.
        /// </summary>
        [EnumDisplayName("Str_WindowLength_Length100", typeof(Messages))]
        Length100 = 4,
        
        /// <summary>
        /// No window, only threshold length is used.
        /// </summary>
        [EnumDisplayName("Str_WindowLength_None", typeof(Messages))]
        None
    }
}

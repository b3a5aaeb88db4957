using Welrevia.Utility.Internationalization;

namespace Welrevia.ObjectModel.Models.Utilities
{
    /// <summary>
    /// Used to decide how the separation has to be performed. There are DNA and RNA modes available. To
    /// select the mode, please refer to the instrument user manual. 
    /// </summary>
    public enum RunMode
    {
        /// <summary>
        /// DNA mode.
        /// </summary>
        [EnumDisplayName("Str_RunMode_Dna", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Dna = 0,

        /// <summary>
        /// RNA mode.
        /// </summary>
        [EnumDisplayName("Str_RunMode_Rna", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Rna = 1
    }
}

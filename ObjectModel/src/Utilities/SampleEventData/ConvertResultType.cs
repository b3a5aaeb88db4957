using Welrevia.Utility.Internationalization;

namespace Welrevia.ObjectModel.Models.Utilities.SampleEventData
{
    /// <summary>
    /// To decide the Type of conversion for sample data in QXC file.
    /// </summary>
    public enum ConvertResultType
    {
        /// <summary>
        /// DNA conversion
        /// </summary>
        [EnumDisplayName("ConvertResultType_Dna", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Dna,

        /// <summary>
        /// RNA conversion
        /// </summary>
        [EnumDisplayName("ConvertResultType_Rna", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Rna
    }
}

using Welrevia.Utility;
using Welrevia.Utility.Internationalization;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    /// <summary>
    /// Type of threshold on a bin.
    /// This enumeration defines the method to setup the threshold in a bin.
    /// </summary>
    public enum ThresholdType
    {
        /// <summary>
        /// When this value is set, the application displays the threshold with the percentage of the range of signal values in an electropherogram.
        /// </summary>
        [EnumDisplayName("Str_ThresholdType_Percentage", typeof(Messages))]
        Percentage = 0,
        
        /// <summary>
        /// When this value is set, the application displays the threshold with an absolute count of intensity.
        /// </summary>
        [EnumDisplayName("Str_ThresholdType_Absolute", typeof(Messages))]
        FixedLevel = 1,
        
        /// <summary>
        /// When this value is set, the application displays the estimated ratio signal to noise of the electropherogram.
        /// </summary>
        [EnumDisplayName("Str_ThresholdType_SignalToNoise", typeof(Messages))]
        SignalToNoise = 2
    }
}

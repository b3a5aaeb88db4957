using System.Diagnostics.CodeAnalysis;
using Welrevia.Utility;
using Welrevia.Utility.Internationalization;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    /// <summary>
    /// Type of elements in a bin.
    /// This enumeration is used to define how many peaks must appear in a bin.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1717", Justification = "Plural for the enum Peaks is required [kjones].")]
    public enum Peaks
    {
        /// <summary>
        /// When this value is set, the application searches for an element in one bin.
        /// </summary>
        [EnumDisplayName("Str_Peak_OnePeaks", typeof(Messages))]
        OnePeaks = 0,

        /// <summary>
        /// When this value is set, the application searches for two elements in one bin.
        /// </summary>
        [EnumDisplayName("Str_Peak_TwoPeaks", typeof(Messages))]
        TwoPeaks = 1,
    }
}

using System.Diagnostics.CodeAnalysis;

namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    /// <summary>
    /// This enumeration is used to dispiay how to define the effective table. 
    /// </summary>
    public enum BinaryPeakTableType
    {
        /// <summary>
        /// When this value is set, the peak table is filled by the size position. 
        /// </summary>
        Size = 0,

        /// <summary>
        /// When this value is set, the peak table is filled by the time position. 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702", Justification = "Checking here is to strict; review by rmiller required (JK).")]
        RelTime,
    }
}

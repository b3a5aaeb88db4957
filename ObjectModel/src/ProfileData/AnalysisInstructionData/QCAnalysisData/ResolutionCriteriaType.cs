using System.Diagnostics.CodeAnalysis;

namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData.QCAnalysisData
{
    /// <summary>
    /// This enumeration is used to dispiay the resolution criteria. 
    /// </summary>
    public enum ResolutionCriteriaType
    {
        /// <summary>
        /// When this value is set, range limiter and criteria are defined in relative time. 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702", Justification = "Checking here is to strict; review by rmiller required (JK).")]
        RelTime,

        /// <summary>
        /// When this value is set, range limiter and criteria are defined in Numerical value. 
        /// </summary>
        Number,
    }
}

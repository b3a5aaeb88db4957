namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    using System;

    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
 
    /// <summary>
    /// Contains all analysis parameters for DNA analysis.
    /// </summary>
    /// 
    /// <seealso cref="Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData.NormalAnalysis"/>
    [Serializable]
    [HasSelfValidation]
    public class AnalysisDna : NormalAnalysis
    {
        /// <summary>
        /// Returns a copy of this object.
        /// </summary>
        ///
        /// <returns>A copy of this object.</returns>
        public AnalysisDna DeepClone()
        {
            // The cast succeeds only if Clone returns an AnalysisDna or a subclass of it. Any
            // other runtime type makes it throw InvalidCastException instead of returning null.
            AnalysisDna clone = (AnalysisDna)this.Clone();
            return clone;
        }
    }
}

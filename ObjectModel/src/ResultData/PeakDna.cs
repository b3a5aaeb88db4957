namespace Welrevia.ObjectModel.Models.ResultData
{
    using System;

    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    
    /// <summary>
    /// Class representing a dna peak.
    /// </summary>
    /// 
    /// <seealso cref="Welrevia.ObjectModel.Models.ResultData.Peak"/>
    [Serializable]
    [HasSelfValidation]
    public class PeakDna : Peak
    {
        /// <summary>
        /// Returns a copy of this object.
        /// </summary>
        ///
        /// <returns>A copy of this object.</returns>
        public PeakDna DeepClone() 
        {
            // The cast succeeds only if Clone returns a PeakDna or a subclass of it. Otherwise it
            // throws InvalidCastException.
            PeakDna clone = (PeakDna)this.Clone();
            return clone; 
        }
    }
}

using System;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Welrevia.ObjectModel.BaseClasses;


namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    /// <summary>
    /// Analysis Profile is the parameters settings for the analysis of data. For example, peak finding parameters, 
    /// binary peak table settings, table can say what kind of analysis to perform, and with what parameters.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    [LicenseProviderAttribute(typeof(SharedLicenseProvider))]
    public class AnalysisRna : NormalAnalysis
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AnalysisRna"/> class.
        /// </summary>
        public AnalysisRna()
        {
            LicenseManager.Validate(typeof(AnalysisRna));
        }

        /// <summary>
        /// Allows the clone to be copied.
        /// </summary>
        /// <returns>The clone.</returns>
        public AnalysisRna DeepClone()
        {
            return (AnalysisRna)Clone();
        }
    }
}

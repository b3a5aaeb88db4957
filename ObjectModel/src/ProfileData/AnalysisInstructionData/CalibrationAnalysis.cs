/*
 * Holds the verification criterion of a calibration analysis as a serializable MarkerProfile
 * subtype. Replacing the criterion raises a change notification, and copying goes through the
 * inherited Clone.
 */
using System;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.ObjectModel.Models.ResultData;
using System.Xml.Serialization;
using Welrevia.ObjectModel.BaseClasses;

namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    #region CalibrationAnalysis

    [Serializable]
    public class CalibrationAnalysis : MarkerProfile
    {
        #region members

        private Criterion<double> verificationCriterion;

        #endregion

        #region constructors
        public CalibrationAnalysis()
        {
        }
        #endregion

        #region properties

        public Criterion<double> VerificationCriterion
        {
            get { return verificationCriterion; }
            set
            {
                // The != check keeps OnPropertyChanged from firing when the same criterion is
                // assigned again.
                if (verificationCriterion != value)
                {
                    verificationCriterion = value;
                    OnPropertyChanged("VerificationCriterion");
                }
            }
        }
        #endregion

        /// <summary>
        /// Create a deep copy of the object.
        /// </summary>
        /// <returns></returns>
        public CalibrationAnalysis DeepClone()
        {
            // The cast throws InvalidCastException unless Clone returns a CalibrationAnalysis; the
            // inherited Clone decides how deep the copy is.
            return (CalibrationAnalysis)this.Clone();
        }
    }

    #endregion
}

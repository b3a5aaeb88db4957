using System;

using Microsoft.Practices.EnterpriseLibrary.Validation;

using Welrevia.ObjectModel.Models.Utilities;

namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData.QCAnalysisData
{
    /// <summary>
    /// Defines an instrument QCAnalysis
    /// </summary>
    [Serializable]
    public class QCAnalysisInstrument : QCAnalysis
    {
        #region File Scope Data Members
        /// <summary>
        /// Both criteria start null and are optional; ComplexValidation skips a null one.
        /// </summary>
        private Criterion<double> signalToNoiseRatioCriterion;
        private Criterion<double> saturationCriterion;
        #endregion

        /// <summary>
        /// Initializes a new instance of the QCAnalysisInstrument class
        /// </summary>
        public QCAnalysisInstrument()
        {
        }

        /// <summary>
        /// Gets or sets the signalToNoise ratio criterion
        /// </summary>
        public Criterion<double> SignalToNoiseRatioCriterion
        {
            get
            {
                return this.signalToNoiseRatioCriterion;
            }

            set
            {
                // Nothing is raised when the new value equals the current one by !=.
                if (this.signalToNoiseRatioCriterion != value)
                {
                    this.signalToNoiseRatioCriterion = value;
                    this.OnPropertyChanged("SignalToNoiseRatioCriterion");
                }
            }
        }

        /// <summary>
        /// Gets or sets the saturation criterion
        /// </summary>
        public Criterion<double> SaturationCriterion
        {
            get
            {
                return this.saturationCriterion;
            }

            set
            {
                if (this.saturationCriterion != value)
                {
                    this.saturationCriterion = value;
                    this.OnPropertyChanged("SaturationCriterion");
                }
            }
        }

        /// <summary>
        /// Fully deep clones itself
        /// </summary>
        /// <returns>Cloned instance</returns>
        public QCAnalysisInstrument DeepClone()
        {
            // The cast throws if Clone returns an object of another type.
            return (QCAnalysisInstrument)this.Clone();
        }

        /// <summary>
        /// Validates complex object
        /// </summary>
        /// <param name="results">Ref to ValidationResults to which all error descriptions are to appended</param>
        protected override void ComplexValidation(ValidationResults results)
        {
            // Base checks run first, then each criterion that is set adds its own results.
            base.ComplexValidation(results);

            if (this.SignalToNoiseRatioCriterion != null)
            {
                results.AddAllResults(this.SignalToNoiseRatioCriterion.Validate());
            }

            if (this.SaturationCriterion != null)
            {
                results.AddAllResults(this.SaturationCriterion.Validate());
            }
        }
    }
}

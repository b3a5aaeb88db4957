using System;
using Welrevia.ObjectModel.Models.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData.QCAnalysisData
{
    /// <summary>
    /// The qc analysis cartridge.
    /// </summary>
    [Serializable]
    public class QCAnalysisCartridgeRna : QCAnalysisCartridge
    {
        #region Private members

        private Criterion<double> ratio28S18SLimit;
        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="QCAnalysisCartridgeRna"/> class.
        /// </summary>
        public QCAnalysisCartridgeRna()
        {
        }


        #region Public Properties

        /// <summary>
        /// Gets or sets the ratio28 s18 s limit.
        /// </summary>
        public Criterion<double> Ratio28S18SLimit
        {
            get { return this.ratio28S18SLimit; }
            set
            {
                // Assigning the same value again raises no change notification.
                if(this.ratio28S18SLimit != value)
                {
                    this.ratio28S18SLimit = value;
                    OnPropertyChanged("Ratio28S18SLimit");
                }
            }
        }
        #endregion
        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);
            // A null limit counts as not set and adds nothing. A set limit adds its own results
            // after the base cartridge's results.
            if(Ratio28S18SLimit != null) results.AddAllResults(Ratio28S18SLimit.Validate());
        }
    }
}

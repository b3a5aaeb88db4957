/*
 * Read-only payload that carries AnalysisInstructions from an event's publisher to its
 * subscribers. The instructions are stored once in the constructor and exposed through a getter
 * only.
 */
using System.ComponentModel;
using Microsoft.Practices.Composite.Events;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;

namespace Welrevia.Infrastructure.Events
{    
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class TransferAnalysisParametersEventArgument
    {
        #region Members
        private AnalysisInstructions analysisInstructions;
        #endregion

        public TransferAnalysisParametersEventArgument( AnalysisInstructions analysisInstructions )
        {
            System.ComponentModel.LicenseManager.Validate(typeof (TransferAnalysisParametersEventArgument));


            // No check is made on the value, so subscribers get back exactly what the publisher
            // passed in.
            this.analysisInstructions = analysisInstructions;
        }

        #region Properties
        public AnalysisInstructions AnalysisInstructions
        {
            get { return this.analysisInstructions; }
        }
        #endregion
    }
}

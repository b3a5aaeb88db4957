/*
 * Event for the end of result analysis, carrying a ResultAnalysisFinishedEventArgument payload.
 * The constructor validates this type's license, and construction fails if no license is granted.
 */
using System.ComponentModel;
using Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData;

namespace Welrevia.Infrastructure.Events.Analysis.AnalysisService
{    
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class ResultAnalysisFinishedEvent : WelreviaEventBase<ResultAnalysisFinishedEventArgument>
    {
        // Nothing to add, nothing to change - just a placeholder.
        public ResultAnalysisFinishedEvent()
            : base()
        {
            System.ComponentModel.LicenseManager.Validate(typeof (ResultAnalysisFinishedEvent));


        }
    }
}

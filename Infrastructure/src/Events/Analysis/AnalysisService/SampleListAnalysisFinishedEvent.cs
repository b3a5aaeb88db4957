using System.ComponentModel;
using Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData;
using WelreVia.Shared.Exceptions;

namespace Welrevia.Infrastructure.Events.Analysis.AnalysisService
{
    /// <summary>
    /// This event is fired when an analysis and postal processing of a sample list has finished.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class SampleListAnalysisFinishedEvent : WelreviaEventBase<SampleListAnalysisFinishedEventArgument>
    {
        public SampleListAnalysisFinishedEvent()
        {
            // LicenseManager.Validate throws a LicenseException when no license can be granted, so
            // construction stops before DoPropertyChecks runs.
            LicenseManager.Validate(typeof(SampleListAnalysisFinishedEvent));

            LicenseChecks.DoPropertyChecks();
        }
    }
}

using System.ComponentModel;
using Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData;
using WelreVia.Shared.Exceptions;

namespace Welrevia.Infrastructure.Events.Analysis.AnalysisService
{
    /// <summary>
    /// This event is fired when an analysis of a sample list has started.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class SampleListAnalysisStartedEvent : WelreviaEventBase<SampleListAnalysisStartedEventArgument>
    {
        public SampleListAnalysisStartedEvent()
        {
            // When no license can be granted for this type, Validate throws a LicenseException and
            // DoPropertyChecks is never reached.
            LicenseManager.Validate(typeof(SampleListAnalysisStartedEvent));

            LicenseChecks.DoPropertyChecks();
        }
    }
}

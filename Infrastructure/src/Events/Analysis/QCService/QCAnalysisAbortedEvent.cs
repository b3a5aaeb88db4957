using System.ComponentModel;
using Welrevia.ObjectModel.Models.Utilities.Analysis.QCServiceEventData;
using WelreVia.Shared.Exceptions;

namespace Welrevia.Infrastructure.Events.Analysis.QCService
{
    /// <summary>
    /// This event is fired when the QC analyzing is aborted with error(s).
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class QCAnalysisAbortedEvent : WelreviaEventBase<QCAnalysisAbortedEventArgument>
    {
        public QCAnalysisAbortedEvent()
        {
            // Validate throws a LicenseException if no license can be granted, aborting
            // construction before DoPropertyChecks.
            LicenseManager.Validate(typeof(QCAnalysisAbortedEvent));

            LicenseChecks.DoPropertyChecks();
        }
    }
}

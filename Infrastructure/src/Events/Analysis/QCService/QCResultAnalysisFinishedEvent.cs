/*
 * Defines the event raised once QC result analysis finishes, carrying a
 * QCResultAnalysisFinishedEventArgument payload.
 */
using System.ComponentModel;
using Welrevia.ObjectModel.Models.Utilities.Analysis.QCServiceEventData;
using WelreVia.Shared.Exceptions;

namespace Welrevia.Infrastructure.Events.Analysis.QCService
{
    /// <summary>
    /// This event is fired when QC results analyzing finished.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class QCResultAnalysisFinishedEvent : WelreviaEventBase<QCResultAnalysisFinishedEventArgument>
    {
        public QCResultAnalysisFinishedEvent()
        {
            // Throws LicenseException when GlobalLicenseProvider grants no license, stopping
            // construction before the later check runs.
            LicenseManager.Validate(typeof(QCResultAnalysisFinishedEvent));

            LicenseChecks.DoPropertyChecks();
        }
    }
}

using System.ComponentModel;
using Welrevia.ObjectModel.Models.Utilities.ReportExportEventData;
using WelreVia.Shared.Exceptions;

namespace Welrevia.Infrastructure.Events.ReportExport
{
    /// <summary>
    /// This event is fired when the reprot export QC printing is finished or aborted.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class ReportExportQcFinishedEvent : WelreviaEventBase<ReportExportFinishedEventArgument>
    {
        public ReportExportQcFinishedEvent()
        {
            // Validation comes first, so a missing license ends construction with a
            // LicenseException and DoPropertyChecks is skipped.
            LicenseManager.Validate(typeof(ReportExportQcFinishedEvent));

            LicenseChecks.DoPropertyChecks();
        }
    }
}

namespace Welrevia.Infrastructure.Events.ReportExport
{
    using ObjectModel.Models.Utilities.ReportExportEventData;

    /// <summary>
    /// The event indicates that the export of reports has been aborted due to an error.
    /// </summary>
    public class ReportExportErrorEvent : WelreviaEventBase<ReportExportErrorEventArgument>
    {
    }
}

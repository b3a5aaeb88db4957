namespace Welrevia.Infrastructure.Events.ReportExport
{
    using Welrevia.Utility;

    /// <summary>
    /// The event indicates that the export of reports has been aborted.
    /// </summary>
    public class ReportExportAbortedEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

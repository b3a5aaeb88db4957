namespace Welrevia.Infrastructure.Events.ReportExport
{
    using Utility;

    /// <summary>
    /// The event indicates that the export of reports has been started.
    /// </summary>
    public class ReportExportStartedEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

/*
 * Declares an event carrying a StartReportExportSelectedSamplesEventArgument payload; the class
 * itself adds no members.
 */
using Microsoft.Practices.Composite.Events;
using Welrevia.Utility;

namespace Welrevia.Infrastructure.Events.AnalysisUI
{
    public class StartReportExportSelectedSamplesEvent : WelreviaEventBase<StartReportExportSelectedSamplesEventArgument>
    {
    }
}

/*
 * Declares a WelreviaEventBase event whose argument type is the analysis service's
 * AnalysisAbortedEventArgument.
 */
using Microsoft.Practices.Composite.Events;
using Welrevia.ObjectModel.Models.Utilities.Analysis;
using AnalysisServiceEventData = Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData;

namespace Welrevia.Infrastructure.Events.Analysis
{
    public class AnalysisAbortedEvent : WelreviaEventBase<AnalysisServiceEventData.AnalysisAbortedEventArgument>
    {
    }
}

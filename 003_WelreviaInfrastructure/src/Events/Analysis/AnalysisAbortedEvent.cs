using Microsoft.Practices.Composite.Events;
using Welrevia.ObjectModel.Models.Utilities.Analysis;

namespace Welrevia.Infrastructure.Events.Analysis
{
    public class AnalysisAbortedEvent : WelreviaEventBase<AnalysisServiceEventData.AnalysisAbortedEventArgument>
    {
    }
}

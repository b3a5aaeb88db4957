namespace Welrevia.Infrastructure.Events.Analysis.AnalysisService
{
    using Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData;

    /// <summary>
    /// The event indicates that the result analysis has been started (successfully)
    /// </summary>
    public class ResultAnalysisStartedEvent : WelreviaEventBase<ResultAnalysisStartedEventArgument>
    {
    }
}

using Welrevia.Utility;

namespace Welrevia.Infrastructure.Events.AnalysisUI
{
    /// <summary>
    /// Request that plate order set is applied to run result.
    /// </summary>
    public class ApplyPlateOrderEvent : WelreviaEventBase<EmptyEventArgument>
    {}
}

namespace Welrevia.Infrastructure.Events
{
    /// <summary>
    /// Generic transfer analysis parameters event
    /// </summary>
    public class TransferAnalysisParametersEvent : WelreviaEventBase<TransferAnalysisParametersEventArgument>
    {
    }
}

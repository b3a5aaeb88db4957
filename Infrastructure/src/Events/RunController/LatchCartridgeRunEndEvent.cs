namespace Welrevia.Infrastructure.Events.RunController
{
    using Utility;

    /// <summary>
    /// The event indicates end of the LatchCartridgeRun in the RunController
    /// </summary>
    public class LatchCartridgeRunEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

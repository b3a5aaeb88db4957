namespace Welrevia.Infrastructure.Events.RunController
{
    using Welrevia.Utility;

    /// <summary>
    /// Published by the run controller adapter when the instrument has answered the request.
    /// </summary>
    public class DetectorTestRunEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

namespace Welrevia.Infrastructure.Events.RunController
{
    using Utility;

    /// <summary>
    /// The event indicates end of the InitializeStepperBoards-Run in the RunController
    /// </summary>
    public class InitializeStepperBoardsRunEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

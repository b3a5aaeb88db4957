namespace Welrevia.Infrastructure.Undo
{
    using Welrevia.Infrastructure.Events;
    using Welrevia.Utility;

    /// <summary>
    /// Published when the undo or the redo stack has changed.
    /// </summary>
    public class UndoStateChangedEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

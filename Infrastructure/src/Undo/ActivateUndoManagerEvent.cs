namespace Welrevia.Infrastructure.Undo
{
    using Welrevia.Infrastructure.Events;
    using Welrevia.Utility;

    /// <summary>
    /// Published to let the undo manager record undo points again.
    /// </summary>
    public class ActivateUndoManagerEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

namespace Welrevia.Infrastructure.Undo
{
    using Welrevia.Infrastructure.Events;
    using Welrevia.Utility;

    /// <summary>
    /// Published to stop the undo manager recording undo points.
    /// </summary>
    public class DeactivateUndoManagerEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

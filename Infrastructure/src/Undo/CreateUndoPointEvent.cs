namespace Welrevia.Infrastructure.Undo
{
    using Welrevia.Infrastructure.Events;
    using Welrevia.Utility;

    /// <summary>
    /// Published when a client has created an undo point; the undo manager pushes it on the undo stack.
    /// </summary>
    public class CreateUndoPointEvent : WelreviaEventBase<IUndoItem>
    {
    }
}

namespace Welrevia.Infrastructure.Undo
{
    using Events;
    using Utility;

    /// <summary>
    /// Indicates the preparation for final part of a redo operation.
    /// </summary>
    public class PrepareRedoEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

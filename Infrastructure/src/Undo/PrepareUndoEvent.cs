namespace Welrevia.Infrastructure.Undo
{
    using Welrevia.Infrastructure.Events;
    using Welrevia.Utility;

    /// <summary>
    /// Published before an undo is performed.
    /// </summary>
    public class PrepareUndoEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}

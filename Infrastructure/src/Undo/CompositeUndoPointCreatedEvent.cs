using Welrevia.Infrastructure.Events;

namespace Welrevia.Infrastructure.Undo
{
    /// <summary>
    /// This Event is published whenever a new composite undo point in created.
    /// </summary>
    public class CompositeUndoPointCreatedEvent : WelreviaEventBase<IUndoItem>
    {
   }
}

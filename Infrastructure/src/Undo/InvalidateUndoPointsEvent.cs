using Microsoft.Practices.Composite.Presentation.Events;
using Welrevia.Utility;

namespace Welrevia.Infrastructure.Undo
{
    /// <summary>
    /// This Event is published whenever the list of composite undo points needs to be invalidated.
    /// </summary>
    public class InvalidateUndoPointsEvent : CompositePresentationEvent<EmptyEventArgument>
    {}
}

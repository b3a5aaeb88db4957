/*
 * Contract for undo and redo, exposing both stacks of IUndoItem, the descriptions of their top
 * items, and checks to make before calling Undo or Redo.
 */
using System.Collections.Generic;

namespace Welrevia.Infrastructure.Undo
{
    /// <summary>
    /// Manages the undo and redo stacks.
    /// </summary>
    public interface IUndoManager
    {
        bool CanRedo();
        bool CanUndo();
        void InvalidateUndoPoints();
        void Redo();
        void Undo();
        IEnumerable<IUndoItem> UndoStack { get; }
        IEnumerable<IUndoItem> RedoStack { get; }
        string TopmostUndoItemDescription { get; }
        string TopmostRedoItemDescription { get; }
    }
}

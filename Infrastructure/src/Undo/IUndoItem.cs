namespace Welrevia.Infrastructure.Undo
{
    /// <summary>
    /// An item that provide a operation to perform undo
    /// </summary>
    public interface IUndoItem
    {
        /// <summary>
        /// Performs the undo and returns an IUndoItem in turn.
        /// </summary>
        IUndoItem Undo();
        /// <summary>
        /// Text of this kind is exposed as TopmostUndoItemDescription and
        /// TopmostRedoItemDescription.
        /// </summary>
        string Description { get; }
    }    
}

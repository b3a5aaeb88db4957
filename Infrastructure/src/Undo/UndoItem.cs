namespace Welrevia.Infrastructure.Undo
{
    using System.Diagnostics.CodeAnalysis;
    using Welrevia.Utility;

    /// <summary>
    /// Users can use undo/redo functionalities to repair their input mis-operations.
    /// This class defines a undo behavior process must object.
    /// </summary>
    public abstract class UndoItem : IUndoItem
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the UndoItem class.
        /// </summary>
        protected UndoItem()
            : base()
        {
        }
        #endregion

        #region IUndoItem members

        /// <summary>
        /// In derived classes, gets a description of the current object state.
        /// </summary>
        /// <value>A description of the current object state.</value>
        public abstract string Description
        {
            get;
        }

        /// <summary>
        /// Request this item undo its state.
        /// </summary>
        /// <returns>The redo object to re-do this undo operation.</returns>
        public IUndoItem Undo()
        {
            // This public entry point cannot be overridden; derived classes change behavior only
            // through OnUndo. Calling Undo on the returned item reverses this call, so undo and
            // redo can alternate.
            return this.OnUndo();
        }

        /// <summary>
        /// This method actually undo this item.
        /// </summary>
        /// <returns>
        /// The item contains parameters needed for re-doing this undo operation.
        /// </returns>
        protected abstract IUndoItem OnUndo();
        #endregion
    }
}

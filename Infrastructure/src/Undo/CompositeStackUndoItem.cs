namespace Welrevia.Infrastructure.Undo
{
    using System.Collections.Generic;

    /// <summary>
    /// An undo item made of several undo items, undone together, the last added first.
    /// </summary>
    public class CompositeStackUndoItem : UndoItem
    {
        private readonly string description;

        /// <summary>
        /// Initializes a new instance of the <see cref="CompositeStackUndoItem"/> class.
        /// </summary>
        /// <param name="description">The description of the undo point.</param>
        public CompositeStackUndoItem(string description)
        {
            this.description = description;
            this.UndoItems = new Stack<IUndoItem>();
        }

        /// <summary>
        /// Gets the undo items, the last added on top.
        /// </summary>
        public Stack<IUndoItem> UndoItems { get; private set; }

        /// <summary>
        /// Gets the description of the undo point.
        /// </summary>
        public override string Description
        {
            get { return this.description; }
        }

        /// <summary>
        /// Undoes the items, the last added first.
        /// </summary>
        /// <returns>The composite of the items that redo them, in the opposite order.</returns>
        protected override IUndoItem OnUndo()
        {
            CompositeStackUndoItem redoItem = new CompositeStackUndoItem(this.description);
            while (this.UndoItems.Count > 0)
            {
                redoItem.UndoItems.Push(this.UndoItems.Pop().Undo());
            }

            return redoItem;
        }
    }
}

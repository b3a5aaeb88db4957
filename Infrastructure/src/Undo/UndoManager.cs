namespace Welrevia.Infrastructure.Undo
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Practices.Composite.Events;
    using Resources;
    using Utility;
    using Utility.Collections;

    /// <summary>
    /// Undo manager for reversible operations.
    /// </summary>
    public class UndoManager : IUndoManager
    {
        #region Fields

        /// <summary>
        /// Each stack holds at most this many items. With 10, ten consecutive undo points fill the
        /// undo stack.
        /// </summary>
        private const int MaximumStackCount = 10;
        private readonly WelreviaLimitedStackCollection<IUndoItem> undoStack;
        private readonly WelreviaLimitedStackCollection<IUndoItem> redoStack;
        private readonly IEventAggregator eventAggregator;
        private bool compositeCreated;
        private bool undoInvalidated;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UndoManager"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        public UndoManager(IEventAggregator eventAggregator)
        {
            this.undoStack = new WelreviaLimitedStackCollection<IUndoItem>(UndoManager.MaximumStackCount);
            this.redoStack = new WelreviaLimitedStackCollection<IUndoItem>(UndoManager.MaximumStackCount);
            this.eventAggregator = eventAggregator;
            this.SubscribeUndoEvents();
            // These two handlers are subscribed outside SubscribeUndoEvents. Deactivating
            // therefore never removes the handler that reactivates the manager.
            this.eventAggregator.GetEvent<DeactivateUndoManagerEvent>().Subscribe(this.OnSuppressUndoManager);
            this.eventAggregator.GetEvent<ActivateUndoManagerEvent>().Subscribe(this.OnActivateUndoManager);
        }

        #endregion Constructors

        #region IUndoManager Members

        /// <summary>
        /// Undoes this instance.
        /// </summary>
        public void Undo()
        {
            if (!this.CanUndo())
            {
                throw new InvalidOperationException(Messages.UndoManager_CannotPerformUndo);
            }

            // Prepare is published only after CanUndo passed. An empty stack throws without
            // raising any event.
            this.eventAggregator.GetEvent<PrepareUndoEvent>().Publish(EmptyEventArgument.Empty);

            IUndoItem undoItem = this.undoStack.Pop();
            // The flag is reset before the item runs, so only an invalidation raised during this
            // undo is seen afterwards.
            this.undoInvalidated = false;

            // Push the redo item - an undone item may do a clean-up here if cannot do redo any more.
            this.redoStack.Push(undoItem.Undo());

            // If the undo invalidated the undo points, the stacks were cleared before the redo
            // item was pushed. Clearing them again here drops that item, so both stacks end up
            // empty.
            if (this.undoInvalidated)
            {
                this.InvalidateUndoPoints();
            }

            // The state change is published before the finished event, so finished handlers see
            // the updated stacks.
            this.eventAggregator.GetEvent<UndoStateChangedEvent>().Publish(EmptyEventArgument.Empty);
            this.eventAggregator.GetEvent<FinishedUndoEvent>().Publish(EmptyEventArgument.Empty);
        }

        /// <summary>
        /// Determines whether this instance can undo.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance can undo; otherwise, <c>false</c>.
        /// </returns>
        public bool CanUndo()
        {
            return this.undoStack.Count > 0;
        }

        /// <summary>
        /// Redoes this instance.
        /// </summary>
        public void Redo()
        {
            if (!this.CanRedo())
            {
                throw new InvalidOperationException(Messages.UndoManager_CannotPerformRedo);
            }

            // Prepare is published only after CanRedo passed. An empty redo stack throws without
            // raising any event.
            this.eventAggregator.GetEvent<PrepareRedoEvent>().Publish(EmptyEventArgument.Empty);

            IUndoItem redoItem = this.redoStack.Pop();

            // Push the undo item - a redone item may do a clean-up here if cannot undo any more.
            this.undoStack.Push(redoItem.Undo());

            this.eventAggregator.GetEvent<UndoStateChangedEvent>().Publish(EmptyEventArgument.Empty);
            this.eventAggregator.GetEvent<FinishedRedoEvent>().Publish(EmptyEventArgument.Empty);
        }

        /// <summary>
        /// Determines whether this instance can redo.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance can redo; otherwise, <c>false</c>.
        /// </returns>
        public bool CanRedo()
        {
            return this.redoStack.Count > 0;
        }

        /// <summary>
        /// Invalidates the undo points.
        /// This means the undo and redo stacks are cleared.
        /// </summary>
        public void InvalidateUndoPoints()
        {
            // This flag lets an Undo in progress detect an invalidation raised by the item being
            // undone.
            this.undoInvalidated = true;
            this.undoStack.Clear();
            this.redoStack.Clear();
            // This is published even when both stacks were already empty.
            this.eventAggregator.GetEvent<UndoStateChangedEvent>().Publish(EmptyEventArgument.Empty);
        }

        /// <summary>
        /// Gets the undo stack.
        /// </summary>
        /// <value>The undo stack.</value>
        public IEnumerable<IUndoItem> UndoStack
        {
            get
            {
                return this.undoStack;
            }
        }

        /// <summary>
        /// Gets the redo stack.
        /// </summary>
        /// <value>The redo stack.</value>
        public IEnumerable<IUndoItem> RedoStack
        {
            get
            {
                return this.redoStack;
            }
        }

        /// <summary>
        /// Gets the topmost undo item description.
        /// </summary>
        /// <value>
        /// The topmost undo item description.
        /// </value>
        public string TopmostUndoItemDescription
        {
            get
            {
                if (this.undoStack.Count > 0)
                {
                    return this.undoStack.Peek().Description;
                }

                // An empty string, never null, is returned when there is nothing to undo.
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the topmost redo item description.
        /// </summary>
        /// <value>
        /// The topmost redo item description.
        /// </value>
        public string TopmostRedoItemDescription
        {
            get
            {
                if (this.redoStack.Count > 0)
                {
                    return this.redoStack.Peek().Description;
                }

                // An empty string, never null, is returned when there is nothing to redo.
                return string.Empty;
            }
        }

        #endregion IUndoManager Members

        #region Event handling

        /// <summary>
        /// Subscribes the undo events.
        /// </summary>
        private void SubscribeUndoEvents()
        {
            this.eventAggregator.GetEvent<CreateUndoPointEvent>().Subscribe(this.OnUndoPointCreated);
            this.eventAggregator.GetEvent<CompositeUndoPointCreatedEvent>().Subscribe(this.OnCompositeUndoPointCreated);
            this.eventAggregator.GetEvent<CompositeUndoPointCommittedEvent>().Subscribe(this.OnCompositeUndoPointCommitted);
            this.eventAggregator.GetEvent<InvalidateUndoPointsEvent>().Subscribe(this.OnInvalidateUndoPoints);
        }

        /// <summary>
        /// Unsubscribes the undo events.
        /// </summary>
        private void UnsubscribeUndoEvents()
        {
            this.eventAggregator.GetEvent<CreateUndoPointEvent>().Unsubscribe(this.OnUndoPointCreated);
            this.eventAggregator.GetEvent<CompositeUndoPointCreatedEvent>().Unsubscribe(this.OnCompositeUndoPointCreated);
            this.eventAggregator.GetEvent<CompositeUndoPointCommittedEvent>().Unsubscribe(this.OnCompositeUndoPointCommitted);
            this.eventAggregator.GetEvent<InvalidateUndoPointsEvent>().Unsubscribe(this.OnInvalidateUndoPoints);
        }

        /// <summary>
        /// Called when undo manager is suppressed.
        /// Some activites such as undo/redo, cannot be created undo items for.
        /// </summary>
        /// <param name="e">Indicates the event data.</param>
        private void OnSuppressUndoManager(EmptyEventArgument e)
        {
            // While suppressed, undo points, composites and invalidation requests published
            // through the event aggregator are ignored. The stacks keep their current contents.
            this.UnsubscribeUndoEvents();
        }

        /// <summary>
        /// Called when undo manager is activated that is creating undo items with UndoManager.
        /// </summary>
        /// <param name="e">Indicates the event data.</param>
        private void OnActivateUndoManager(EmptyEventArgument e)
        {
            this.SubscribeUndoEvents();
        }

        /// <summary>
        /// Called when [undo point created].
        /// </summary>
        /// <param name="undoItem">The undo item.</param>
        private void OnUndoPointCreated(IUndoItem undoItem)
        {
            if (this.compositeCreated)
            {
                // Add the item to the open composite undo item.
                CompositeStackUndoItem compositeUndoItem = (CompositeStackUndoItem)this.undoStack.Peek();
                // Items inside an open composite do not clear the redo stack here. That happens
                // once, when the composite is committed.
                compositeUndoItem.UndoItems.Push(undoItem);
            }
            else
            {
                this.undoStack.Push(undoItem);
                // A new undo point makes the existing redo history invalid.
                this.redoStack.Clear();
            }

            this.eventAggregator.GetEvent<UndoStateChangedEvent>().Publish(EmptyEventArgument.Empty);
        }

        /// <summary>
        /// Called when [composite undo point created].
        /// </summary>
        /// <param name="undoItem">The undo item.</param>
        private void OnCompositeUndoPointCreated(IUndoItem undoItem)
        {
            // The open composite takes up one slot of the limited undo stack. Items created until
            // the commit go inside it rather than onto this stack.
            this.undoStack.Push(undoItem);
            this.compositeCreated = true;
        }

        /// <summary>
        /// Called when [composite undo point committed].
        /// </summary>
        /// <param name="empty">The empty.</param>
        private void OnCompositeUndoPointCommitted(EmptyEventArgument empty)
        {
            // Committing a composite starts a new history branch, so redo items from before it are
            // discarded.
            this.redoStack.Clear();
            // Later undo points go straight onto the undo stack again.
            this.compositeCreated = false;
            this.eventAggregator.GetEvent<UndoStateChangedEvent>().Publish(EmptyEventArgument.Empty);
        }

        private void OnInvalidateUndoPoints(EmptyEventArgument emptyArgument)
        {
            this.InvalidateUndoPoints();
        }

        #endregion Event handling
    }
}

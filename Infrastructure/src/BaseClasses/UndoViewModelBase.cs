using System;
using Microsoft.Practices.Composite.Events;
using Welrevia.Infrastructure.Undo;
using Unity;
using Welrevia.Utility;

namespace Welrevia.Infrastructure.BaseClasses
{
    using System.ComponentModel;


    /// <summary>
    /// Base class for all application ViewModels providing support for Undo.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public abstract class UndoViewModelBase : ViewModelBase
    {

        #region Constructors

        /// <summary>
        /// Constructor. Initializes a new instance of the UndoViewModelBase class.
        /// </summary>
        protected UndoViewModelBase(IUnityContainer container)
            : base(container)
        {
            LicenseManager.Validate(typeof(UndoViewModelBase));
            ProtectionRuntime.Initialize();

            eventAggregator = ResolveEventAggregator();
            RegisterEvents();
        }

        /// <summary>
        /// Constructor. Initializes a new instance of the UndoViewModelBase class.
        /// </summary>
        /// <param name="eventAggregator">A separate instance of EventAggregator must be passed when Views need to have a different UndoStack.</param>
        protected UndoViewModelBase(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container)
        {
            LicenseManager.Validate(typeof(UndoViewModelBase));
            ProtectionRuntime.Initialize();

            this.eventAggregator = eventAggregator;
            RegisterEvents();
        }
        #endregion // Constructors

        #region Event Registration

        /// <summary>
        /// Helper method to make it easier to register subscriptions when using the constructor.
        /// Called by constructors to register events.
        /// </summary>
        private void RegisterEvents()
        {
            eventAggregator.GetEvent<PrepareUndoEvent>().Subscribe((empty) => undoState = true);
            eventAggregator.GetEvent<PrepareRedoEvent>().Subscribe((empty) => undoState = true);
            eventAggregator.GetEvent<FinishedUndoEvent>().Subscribe((empty) => undoState = false);
            eventAggregator.GetEvent<FinishedRedoEvent>().Subscribe((empty) => undoState = false);
        }

        #endregion // Event Registration

        #region Protected Interaction

        /// <summary>
        /// Publish an event when an undo point has been created by a client. The undo item has been
        /// stored while modifications were made in the client. When this method was called all the
        /// modifications have been registered. Now the undo item can be pushed on the undo stack.
        /// </summary>
        protected void CreateUndoPoint(IUndoItem undoItem)
        {
            if (!undoState)
            {
                if (!(undoItem is CompositeStackUndoItem))
                {
                    eventAggregator.GetEvent<CreateUndoPointEvent>().Publish(undoItem);
                }
                else
                {
                    //
                    // This is a composite Undo item created by CompositeUndoHelper
                    //
                    eventAggregator.GetEvent<CompositeUndoPointCreatedEvent>().Publish(undoItem);
                }
            }
        }

        /// <summary>
        /// Commits an composite undo point on the undo stack.
        /// </summary>
        protected void CommitUndoPoint()
        {
            eventAggregator.GetEvent<CompositeUndoPointCommittedEvent>().Publish(EmptyEventArgument.Empty);
        }

        /// <summary>
        /// Clears the undo stack.
        /// </summary>
        protected void InvalidateUndoStack()
        {
            eventAggregator.GetEvent<InvalidateUndoPointsEvent>().Publish(EmptyEventArgument.Empty);
        }

        /// <summary>
        /// Return this ViewModel instance's EventAggregator. Note that this is
        /// potentially a custom instance.
        /// </summary>
        protected IEventAggregator EventAggregator
        {
            get { return eventAggregator; }
        }
        #endregion // Protected Interaction

        #region Private Properties

        private readonly IEventAggregator eventAggregator;
        #endregion // Private Properties

        #region Private Members

        private bool undoState; // True when executing an undo/redo operation; False otherwise

        #endregion // Private Members
    }
}

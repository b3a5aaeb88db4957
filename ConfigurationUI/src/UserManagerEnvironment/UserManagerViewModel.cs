/*
 * Coordinates a user table child and a user editor child that share one
 * WelreviaContext<UserAccount> holding the account being viewed or edited. Initialize subscribes
 * to the children's events, passes them the shared context and places their views in the toolbox
 * and detail regions. Each child event sets StateMachine.CurrentViewModelState. Whenever the state
 * machine raises PropertyChanged, OnViewModelStateMachinePropertyChanged enables or disables the
 * table and editor and publishes DetailEditEnterEvent or DetailEditLeaveEvent. Logover and session
 * start reset both children directly, and disposal removes every subscription made in
 * RegisterForEvents.
 */
namespace Welrevia.ConfigurationUI.UserManagerEnvironment
{
    using System;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Logging;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Microsoft.Practices.Composite.Regions;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Constants;
    using Welrevia.Infrastructure.Events;
    using Welrevia.Infrastructure.Interfaces;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.Infrastructure.Utils;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.Utility;
    using Welrevia.Utility.Logging;

    /// <summary>
    /// View-model used for managing the lifecycle of user accounts for the Configuration UI  
    /// </summary>
    public class UserManagerViewModel : ViewModelBase, IUserManagerViewModel
    {
        /// <summary>
        /// Keys under which the child views are added to their regions, so a repeated
        /// InitializeChildViews finds them through GetView instead of adding them a second time.
        /// </summary>
        private const string UserTableViewKey = "UserTableView";

        private const string UserEditorViewKey = "UserEditorView";

        private IUserTableViewModel userTableViewModel;

        private IUserEditorViewModel userEditorViewModel;

        /// <summary>
        /// The same instance is handed to both children in InitializeChildViews, so setting Data
        /// here changes what both see; a null Data means no account is loaded.
        /// </summary>
        private WelreviaContext<UserAccount> context;

        private StateMachine stateMachine;

        /// <summary>
        /// Set only at the end of Initialize; OnSessionStarted reads it so children that were never
        /// set up are not reset.
        /// </summary>
        private bool isInitialized;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserManagerViewModel" /> class using the specified view model and dependency injection container.
        /// </summary>
        /// <param name="view">The view associated with this view model.</param>
        /// <param name="container">The dependency injection container responsible for creating services and view models on an as-needed basis.</param>
        public UserManagerViewModel(IUserManagerView view, IUnityContainer container)
            : base(container)
        {
            this.stateMachine = new StateMachine();
            this.context = new WelreviaContext<UserAccount>();

            view.ViewModel = this;
            this.View = view;
        }

        /// <summary>
        /// The view model for the user table view.
        /// </summary>
        public IUserTableViewModel UserTableViewModel
        {
            // Resolved on first access and cached, so every handler, InitializeChildViews and the
            // dispose path work on one table instance.
            get
            {
                if (this.userTableViewModel == null)
                {
                    this.userTableViewModel = this.ResolveViewModel<IUserTableViewModel>();
                }

                return this.userTableViewModel;
            }
        }

        /// <summary>
        /// The view model for the user editor view.
        /// </summary>
        public IUserEditorViewModel UserEditorViewModel
        {
            // Resolved lazily and cached like UserTableViewModel, so the editor that receives the
            // context is the same one whose events are handled.
            get
            {
                if (this.userEditorViewModel == null)
                {
                    this.userEditorViewModel = this.ResolveViewModel<IUserEditorViewModel>();
                }

                return this.userEditorViewModel;
            }
        }

        /// <summary>
        /// A property exposing the state machine for this class.
        /// </summary>
        public StateMachine StateMachine
        {
            get
            {
                return this.stateMachine;
            }
            
            set
            {
                // Assigning the same reference returns early and raises no PropertyChanged.
                if (this.stateMachine == value)
                {
                    return;
                }

                this.stateMachine = value;
                this.OnPropertyChanged(PropertyNames.StateMachine);
            }
        }

        /// <summary>
        /// Initializes the view model, registers for its events and sets up the child views.
        /// </summary>
        public void Initialize()
        {
            // Events are hooked up before the children are initialized, so events raised while
            // they initialize already reach the handlers.
            this.RegisterForEvents();
            this.InitializeChildViews();

            this.isInitialized = true;
        }

        private void InitializeChildViews()
        {
            // Both children receive the same context object, which is what lets the handlers below
            // switch the edited account by setting context.Data.
            this.UserTableViewModel.Initialize(this.context);
            this.UserEditorViewModel.Initialize(this.context);

            // Register the views in their respective regions
            IRegionManager regionManager = this.ResolveRegionManager();
            // A missing region manager or region ends the method early; the children stay
            // initialized but unshown, and if only the detail region is missing the table view has
            // already been placed.
            if (regionManager == null)
            {
                return;
            }

            IRegion toolBoxRegion = regionManager.Regions[RegionNames.EnvironmentToolBoxRegion];
            if (toolBoxRegion == null)
            {
                return;
            }

            // GetView by key keeps the view from being added twice; Activate runs only when the
            // view is not already active.
            object existingUserTableView = toolBoxRegion.GetView(UserTableViewKey);
            if (existingUserTableView == null)
            {
                toolBoxRegion.Add(this.UserTableViewModel.View, UserTableViewKey);
            }

            if (!toolBoxRegion.ActiveViews.Contains(this.UserTableViewModel.View))
            {
                toolBoxRegion.Activate(this.UserTableViewModel.View);
            }

            IRegion detailViewRegion = regionManager.Regions[RegionNames.EnvironmentDetailViewRegion];
            if (detailViewRegion == null)
            {
                return;
            }

            object existingUserEditorView = detailViewRegion.GetView(UserEditorViewKey);
            if (existingUserEditorView == null)
            {
                detailViewRegion.Add(this.UserEditorViewModel.View, UserEditorViewKey);
            }

            if (!detailViewRegion.ActiveViews.Contains(this.UserEditorViewModel.View))
            {
                detailViewRegion.Activate(this.UserEditorViewModel.View);
            }
        }

        private void RegisterForEvents()
        {
            // This handler turns every state change into enabling, disabling and event publishing;
            // the child subscriptions below only set the state.
            this.stateMachine.PropertyChanged += this.OnViewModelStateMachinePropertyChanged;

            this.UserTableViewModel.UserTableLoaded += this.OnUserTableLoaded;
            this.UserTableViewModel.UserTableEntrySelected += this.OnUserTableEntrySelected;
            this.UserTableViewModel.UserTableEntryAdded += this.OnUserTableEntryAdded;

            this.UserEditorViewModel.EditingStarted += this.OnUserAccountEditingStarted;
            this.UserEditorViewModel.EditingCompleted += this.OnUserAccountEditingCompleted;
            this.UserEditorViewModel.EditingCanceled += this.OnUserAccountEditingCanceled;
        }

        /// <summary>
        /// Disposes the view-model and releases any managed resources.
        /// </summary>
        protected override void OnDisposeManagedResources()
        {
            // Dispose all managed resources.
            base.OnDisposeManagedResources();

            // Dispose all managed objects.
            if (this.UserEditorViewModel != null)
            {
                // Removes the handlers in reverse order of RegisterForEvents. Reading the
                // properties here resolves a child if it was never accessed before.
                this.UserEditorViewModel.EditingCanceled -= this.OnUserAccountEditingCanceled;
                this.UserEditorViewModel.EditingCompleted -= this.OnUserAccountEditingCompleted;
                this.UserEditorViewModel.EditingStarted -= this.OnUserAccountEditingStarted;
            }

            if (this.UserTableViewModel != null)
            {
                this.UserTableViewModel.UserTableEntryAdded -= this.OnUserTableEntryAdded;
                this.UserTableViewModel.UserTableEntrySelected -= this.OnUserTableEntrySelected;
                this.UserTableViewModel.UserTableLoaded -= this.OnUserTableLoaded;
            }

            this.stateMachine.PropertyChanged -= this.OnViewModelStateMachinePropertyChanged;
        }

        /// <summary>
        /// Occurs when a user's private session data has been destroyed.
        /// </summary>
        protected override void OnLogover()
        {
            // After the session data is gone, the children are put back into their initial state
            // and the table is reloaded.
            this.ReInitializeChildViews();
        }

        /// <summary>
        /// Occurs when a user has logged in and a new private session has started.
        /// </summary>
        protected override void OnSessionStarted()
        {
            // Before Initialize has run the children have no context or region views yet, so there
            // is nothing to reset.
            if (this.isInitialized)
            {
                this.ReInitializeChildViews();
            }
        }

        private void OnUserTableLoaded(object sender, EventArgs args)
        {
            // A freshly loaded table has no selection; the state handler then disables the editor,
            // clearing context.Data, and enables the table.
            this.stateMachine.CurrentViewModelState = ViewModelState.DataNotSelected;
        }

        private void OnUserTableEntrySelected(object sender, EventArgs args)
        {
            // Picking another entry while one is already selected leaves the state at
            // DataSelected, so the editor view is refreshed here directly.
            if (this.stateMachine.CurrentViewModelState == ViewModelState.DataSelected)
            {
                this.UserEditorViewModel.RefreshEditorView();
            }

            this.UserEditorViewModel.IsCreateNewUserAccountRequest = false;
            
            this.stateMachine.CurrentViewModelState = ViewModelState.DataSelected;
        }

        private void OnUserTableEntryAdded(object sender, EventArgs args)
        {
            // From any other state the model first passes through DataNotSelected, so the state
            // handler clears the old data and disables the editor. That also resets
            // IsCreateNewUserAccountRequest, which is why the flag is set to true only afterwards.
            if (this.stateMachine.CurrentViewModelState != ViewModelState.DataNotSelected)
            {
                this.context.Data = null;
                this.stateMachine.CurrentViewModelState = ViewModelState.DataNotSelected;
            }

            this.UserEditorViewModel.IsCreateNewUserAccountRequest = true;

            UserAccount newUserAccount = new UserAccount();
            this.context.Data = newUserAccount;

            // A blank account starts as not valid. Traced from DataSelected: DataNotSelected
            // disables the editor and enables the table, then EditingNotValid disables the table,
            // enables the editor and publishes DetailEditEnterEvent.
            this.stateMachine.CurrentViewModelState = ViewModelState.EditingNotValid;
        }

        private void OnUserAccountEditingCanceled(object sender, EventArgs args)
        {
            // A canceled new account has nothing to reload, so nothing stays selected. For an
            // existing account the table reloads it by UserId; a failed reload also ends in
            // DataNotSelected.
            if (this.UserTableViewModel.IsNewUserAdded)
            {
                this.stateMachine.CurrentViewModelState = ViewModelState.DataNotSelected;
            }
            else
            {
                string userId = this.UserEditorViewModel.UserAccount.UserId;
                if (this.UserTableViewModel.ReloadUpdatedUserAccount(userId))
                {
                    this.stateMachine.CurrentViewModelState = ViewModelState.DataSelected;
                }
                else
                {
                    this.stateMachine.CurrentViewModelState = ViewModelState.DataNotSelected;
                }
            }
        }

        private void OnUserAccountEditingCompleted(object sender, EventArgs args)
        {
            // The saved account is reloaded into the table by its UserId; success keeps it
            // selected, failure clears the selection.
            string userId = this.UserEditorViewModel.UserAccount.UserId;
            if (this.UserTableViewModel.ReloadUpdatedUserAccount(userId))
            {
                this.stateMachine.CurrentViewModelState = ViewModelState.DataSelected;
            }
            else
            {
                this.stateMachine.CurrentViewModelState = ViewModelState.DataNotSelected;
            }
        }

        private void OnUserAccountEditingStarted(object sender, EventArgs args)
        {
            // Unchanged account maps to DataSelected; a changed account maps to EditingValid or
            // EditingNotValid according to the editor's validity check.
            if (!this.UserEditorViewModel.IsUserAccountEdited())
            {
                this.stateMachine.CurrentViewModelState = ViewModelState.DataSelected;
            }
            else
            {
                if (this.UserEditorViewModel.IsUserAccountEditingValid())
                {
                    this.stateMachine.CurrentViewModelState = ViewModelState.EditingValid;
                }
                else
                {
                    this.stateMachine.CurrentViewModelState = ViewModelState.EditingNotValid;
                }
            }
        }

        private void OnViewModelStateMachinePropertyChanged(object sender, EventArgs args)
        {
            // Each state fixes which child is enabled: DataNotSelected enables only the table,
            // DataSelected both, and both editing states only the editor. Leave states publish
            // DetailEditLeaveEvent, editing states DetailEditEnterEvent.
            switch (this.stateMachine.CurrentViewModelState)
            {
                case ViewModelState.ContextNotLoaded:
                    // Nothing to do here
                    break;
                case ViewModelState.DataNotSelected:
                    // Disabling the editor also clears context.Data and the new-account flag, so
                    // the editor is left showing no account.
                    if (this.UserEditorViewModel.IsUserEditorEnabled)
                    {
                        this.DisableUserEditorView();
                    }

                    if (!this.UserTableViewModel.IsUserTableEnabled)
                    {
                        this.EnableUserTableView();
                    }

                    this.ResolveEventAggregator().GetEvent<DetailEditLeaveEvent>().Publish(EmptyEventArgument.Empty);
                    break;
                case ViewModelState.DataSelected:
                    // Nothing has changed yet so just switch modes appropriately and return.
                    if (!this.UserEditorViewModel.IsUserEditorEnabled)
                    {
                        this.EnableUserEditorView();
                    }

                    if (!this.UserTableViewModel.IsUserTableEnabled)
                    {
                        this.EnableUserTableView();
                    }

                    this.ResolveEventAggregator().GetEvent<DetailEditLeaveEvent>().Publish(EmptyEventArgument.Empty);

                    break;
                // Only the table is disabled here; the editor is enabled only in EditingNotValid,
                // the state a new account enters straight from DataNotSelected with the editor
                // disabled.
                case ViewModelState.EditingValid:
                    if (this.UserTableViewModel.IsUserTableEnabled)
                    {
                        this.DisableUserTableView();
                    }

                    this.ResolveEventAggregator().GetEvent<DetailEditEnterEvent>().Publish(null);

                    break;
                case ViewModelState.EditingNotValid:
                    if (this.UserTableViewModel.IsUserTableEnabled)
                    {
                        this.DisableUserTableView();
                    }

                    if (!this.UserEditorViewModel.IsUserEditorEnabled)
                    {
                        this.EnableUserEditorView();
                    }

                    this.ResolveEventAggregator().GetEvent<DetailEditEnterEvent>().Publish(null);

                    break;
            }
        }

        private void DisableUserTableView()
        {
            this.UserTableViewModel.IsUserTableEnabled = false;
        }

        private void EnableUserTableView()
        {
            // Enabling the table also clears IsNewUserAdded, so a later cancel is handled as a
            // cancel of an existing account.
            this.UserTableViewModel.IsNewUserAdded = false;
            this.UserTableViewModel.IsUserTableEnabled = true;
        }

        private void DisableUserEditorView()
        {
            this.context.Data = null;
            this.UserEditorViewModel.IsUserEditorEnabled = false;
            this.UserEditorViewModel.IsCreateNewUserAccountRequest = false;
        }

        private void EnableUserEditorView()
        {
            this.UserEditorViewModel.IsUserEditorEnabled = true;
        }

        /// <summary>
        /// Applies the same child settings as DataNotSelected without going through the state
        /// machine, then reloads the table's data.
        /// </summary>
        private void ReInitializeChildViews()
        {
            this.UserTableViewModel.IsNewUserAdded = false;
            this.UserTableViewModel.IsUserTableEnabled = true;

            this.UserEditorViewModel.IsCreateNewUserAccountRequest = false;
            this.UserEditorViewModel.IsUserEditorEnabled = false;

            this.context.Data = null;

            this.UserTableViewModel.InitializeUserTable();
        }
    }
}

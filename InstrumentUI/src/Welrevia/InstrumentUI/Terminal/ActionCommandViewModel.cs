using System;
using System.ComponentModel;
using Unity;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.Infrastructure.Interfaces.ProfileUI;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.InstrumentUI.Resources;
using Welrevia.ObjectModel.Models.ProfileData.MethodData;

namespace Welrevia.InstrumentUI.Terminal
{
    /// <summary>
    /// command view model class for Action commands. This class is exposed by Welrevia.InstrumentUI.Terminal 
    /// project as an interface IActionCommandViewModel.
    /// </summary>
    public class ActionCommandViewModel : ViewModelBase, ITerminalCommandViewModel, IActionCommandViewModel
    {
        #region Private Members
        private IActionViewModel _actionViewModel;
        private WelreviaContext<MethodAction> _resulStateContext;
        private IMaintenanceService _maintenanceService;
        private string _lastCommandSent;
        #endregion

        #region c'tors
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="container">Unity container.</param>
        public ActionCommandViewModel(IActionCommandView view, IUnityContainer container)
            : base(container)
        {
            view.ViewModel = this;
            View = view;

            DisplayName = Labels.TerminalView_CmdType_ActionCommands;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the maintenance service, resolving it on first use.
        /// </summary>
        private IMaintenanceService MaintenanceService
        {
            get
            {
                if (_maintenanceService == null)
                {
                    _maintenanceService = Resolve<IMaintenanceService>();
                }

                return _maintenanceService;
            }
        }

        /// <summary>
        /// Sets/gets bool value that tells if the command was populated/created by the user.
        /// </summary>
        public bool IsCommandPopulated
        {
            get { return ((IActionViewModel)this.ActionViewModel).IsMethodActionEditorViewValid; }
        }

        /// <summary>
        /// Gets/sets a string value that represents the last command that was sent by this ViewModel instance.
        /// </summary>
        public string LastCommandSent
        {
            get
            {
                return _lastCommandSent;
            }
            private set
            {
                if (this._lastCommandSent == value) return;
                this._lastCommandSent = value;

                this.OnPropertyChanged(() => LastCommandSent);
            }
        }

        /// <summary>
        /// gets the action view
        /// </summary>
        public IViewModel ActionViewModel
        {
            get { return _actionViewModel; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void Initialize()
        {
            ResolveDependencies();

            _resulStateContext = new WelreviaContext<MethodAction>();
            _resulStateContext.Data = new MethodAction(skipActionPositionValidation: true);

            _actionViewModel.Initialize(_resulStateContext);
            _actionViewModel.IsApplyCancelRegionCollapsed = true;
        }

        private void ResolveDependencies()
        {
            _actionViewModel = Resolve<IActionViewModel>();
        }

        /// <summary>
        /// delegate to handle the editing started event of the Action command viewmodel
        /// </summary>
        private void OnActionCommandViewModelEditingStarted(object sender, EventArgs e)
        {
            OnCommandEditingStarted();
        }

        private MethodAction CreateValidMethodAction()
        {
            var methodAction = new MethodAction(skipActionPositionValidation: true);
            methodAction.Action = Welrevia.ObjectModel.Models.Utilities.ActionType.None;
            methodAction.Position = Welrevia.ObjectModel.Models.Utilities.Position.None;
            return methodAction;
        }

        /// <summary>
        /// Called when [is view visible changed].
        /// </summary>
        protected override void OnIsViewVisibleChanged()
        {
            base.OnIsViewVisibleChanged();

            if (IsViewVisible)
            {
                if (_resulStateContext == null)
                {
                    _resulStateContext = new WelreviaContext<MethodAction>();
                    _resulStateContext.Data = new MethodAction(skipActionPositionValidation: true);
                }

                //add the action region for  Action commands
                this.ActionViewModel.CreateView();
                this.OnPropertyChanged(() => ActionViewModel);
                this.OnPropertyChanged(() => IsCommandPopulated);

                ((IEditorViewModel)ActionViewModel).EditingStarted += OnActionCommandViewModelEditingStarted;
                OnCommandEditingStarted();
            }
            else
            {
                ((IEditorViewModel)ActionViewModel).EditingStarted -= OnActionCommandViewModelEditingStarted;
            }
        }
        /// <summary>
        /// Creates the child views.
        /// </summary>
        protected override void CreateChildViews()
        {
            if (_actionViewModel != null)
            {
                ((IViewModel)_actionViewModel).CreateView();
            }
        }

        protected override void OnSessionStarted()
        {
            _resulStateContext.Data = CreateValidMethodAction();
        }

        /// <summary>
        /// sends the command
        /// </summary>
        public void SendCommand()
        {
            var command = ((IActionViewModel)(this.ActionViewModel)).MethodAction;
            LastCommandSent = command.ToString();

            OnCommandExecutionStarted();

            MaintenanceService.ExecuteAction(command);
        }

        /// <summary>
        /// Sends the abort.
        /// </summary>
        public void SendAbort()
        {
            MaintenanceService.AbortExecution();
        }
        #endregion

        #region COMMAND EVENTS

        /// <summary>
        /// implements the command editing started event
        /// </summary>
        public event EventHandler CommandEditingStarted;
        private void OnCommandEditingStarted()
        {
            var handler = CommandEditingStarted;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// implements the command execution started event
        /// </summary>
        public event EventHandler CommandExecutionStarted;
        private void OnCommandExecutionStarted()
        {
            var handler = CommandExecutionStarted;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}

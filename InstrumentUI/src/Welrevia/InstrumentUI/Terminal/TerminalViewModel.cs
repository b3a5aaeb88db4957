namespace Welrevia.InstrumentUI.Terminal
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Practices.Composite.Events;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Constants;
    using Welrevia.Infrastructure.Events.Maintenance;
    using Welrevia.Infrastructure.Events.RunController;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.InstrumentUI.Common;
    using Welrevia.InstrumentUI.Resources;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;
    using Welrevia.Utility;
    using Welrevia.Utility.Collections;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Logging;

    /// <summary>
    /// The view model of the terminal tab: the user chooses the kind of command (direct, firmware or action),
    /// sends it to the instrument and may abort its execution; the responses of the instrument are shown.
    /// </summary>
    public class TerminalViewModel : ViewModelBase, ITerminalViewModel
    {
        #region fields

        private WelreviaObservableList<ITerminalCommandViewModel> commandViewModels;
        private ITerminalCommandViewModel selectedCommandViewModel;
        private IMaintenanceService maintenanceService;
        private bool isExecuting;
        private bool isAborting;
        private bool isActive;
        private bool isEnabled = true;

        #endregion

        #region construction

        /// <summary>
        /// Initializes a new instance of the <see cref="TerminalViewModel"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="container">The dependency injection container.</param>
        public TerminalViewModel(ITerminalView view, IUnityContainer container)
            : base(container)
        {
            view.ViewModel = this;
            this.View = view;

            this.DisplayName = Labels.InstrumentEnvironmentTab_Terminal;
            this.Output = new WelreviaObservableList<string>(new List<string>());
            this.NextActionCommand = new ConnectionAwareWelreviaCommand(container, this, this.OnNextActionCommand, this.OnNextActionCommandCanExecute);

            IEventAggregator eventAggregator = this.ResolveEventAggregator();
            eventAggregator.GetEvent<TerminalResponseEvent>().Subscribe(this.OnTerminalResponse);
            eventAggregator.GetEvent<ExecuteCommandRunEndEvent>().Subscribe(this.OnExecutionEnd);
            eventAggregator.GetEvent<ExecuteActionRunEndEvent>().Subscribe(this.OnExecutionEnd);
            eventAggregator.GetEvent<AbortExecutionEndEvent>().Subscribe(this.OnExecutionEnd);
            eventAggregator.GetEvent<MaintenanceErrorEvent>().Subscribe(this.OnMaintenanceError);
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets the kinds of command: direct (free text), firmware (low level) and action commands.
        /// </summary>
        public WelreviaObservableList<ITerminalCommandViewModel> CommandViewModels
        {
            get { return this.commandViewModels; }
        }

        /// <summary>
        /// Gets or sets the kind of command the user edits and sends; its view is shown.
        /// </summary>
        public ITerminalCommandViewModel SelectedCommandViewModel
        {
            get { return this.selectedCommandViewModel; }

            set
            {
                if (this.selectedCommandViewModel == value)
                {
                    return;
                }

                if (this.selectedCommandViewModel != null)
                {
                    this.selectedCommandViewModel.SetViewVisible(false);
                }

                this.selectedCommandViewModel = value;
                if (value != null)
                {
                    value.SetViewVisible(true);
                }

                this.OnPropertyChanged("SelectedCommandViewModel");
                this.ReevaluateCommandsCanExecute();
            }
        }

        /// <summary>
        /// Gets the commands sent and the responses of the instrument.
        /// </summary>
        public WelreviaObservableList<string> Output { get; private set; }

        /// <summary>
        /// Gets a value indicating whether a command executes on the instrument.
        /// </summary>
        public bool IsExecuting
        {
            get { return this.isExecuting; }

            private set
            {
                if (this.isExecuting != value)
                {
                    this.isExecuting = value;
                    if (!value)
                    {
                        this.isAborting = false;
                    }

                    this.OnPropertyChanged("IsExecuting");
                    this.OnPropertyChanged("NextActionText");
                    this.ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// Gets the text of the next action: send the command, abort its execution, or wait for the abort.
        /// </summary>
        public string NextActionText
        {
            get
            {
                if (this.isAborting)
                {
                    return Labels.TerminalView_NextAction_AbortingExecution;
                }

                return this.isExecuting ? Labels.TerminalView_NextAction_AbortExecution : Labels.TerminalView_NextAction_SendToInstrument;
            }
        }

        /// <summary>
        /// Gets the command that sends the command edited, or aborts the one executing.
        /// </summary>
        public ConnectionAwareWelreviaCommand NextActionCommand { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether the tab is the one shown.
        /// </summary>
        public bool IsActive
        {
            get { return this.isActive; }

            set
            {
                if (this.isActive != value)
                {
                    this.isActive = value;
                    this.OnPropertyChanged("IsActive");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the tab accepts input.
        /// </summary>
        public bool IsEnabled
        {
            get { return this.isEnabled; }

            set
            {
                if (this.isEnabled != value)
                {
                    this.isEnabled = value;
                    this.OnPropertyChanged("IsEnabled");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the user may use the terminal.
        /// </summary>
        public bool HasPermission
        {
            get { return this.Resolve<ISessionController>().HasBinaryPermission(PermissionObject.Terminal); }
        }

        /// <summary>
        /// Gets the name of the region the view of the tab is shown in.
        /// </summary>
        public string ViewRegionName
        {
            get { return Constants.InstrumentTabRegionName; }
        }

        #endregion

        #region methods

        /// <summary>
        /// Creates the kinds of command and shows the direct commands.
        /// </summary>
        public void Initialize()
        {
            this.maintenanceService = this.Resolve<IMaintenanceService>();

            IFreeTextCommandViewModel freeText = this.Resolve<IFreeTextCommandViewModel>();
            freeText.Initialize();
            ILowLevelCommandViewModel lowLevel = this.Resolve<ILowLevelCommandViewModel>();
            lowLevel.Initialize();
            IActionCommandViewModel action = this.Resolve<IActionCommandViewModel>();
            action.Initialize();

            this.commandViewModels = new WelreviaObservableList<ITerminalCommandViewModel>(new List<ITerminalCommandViewModel> { freeText, lowLevel, action });
            foreach (ITerminalCommandViewModel commandViewModel in this.commandViewModels)
            {
                commandViewModel.CommandEditingStarted += this.OnCommandEditingStarted;
                commandViewModel.CommandExecutionStarted += this.OnCommandExecutionStarted;
            }

            this.OnPropertyChanged("CommandViewModels");
            this.SelectedCommandViewModel = freeText;
        }

        /// <summary>
        /// Returns the type of the view of this tab.
        /// </summary>
        /// <returns>The type of the view.</returns>
        protected override Type GetViewType()
        {
            return typeof(TerminalView);
        }

        /// <summary>
        /// Reevaluates the commands of the tab.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            this.NextActionCommand.RaiseCanExecuteChanged();
        }

        private void OnNextActionCommand(EmptyCommandArgument empty)
        {
            if (this.IsExecuting)
            {
                this.isAborting = true;
                this.OnPropertyChanged("NextActionText");
                this.ReevaluateCommandsCanExecute();
                this.SelectedCommandViewModel.SendAbort();
                return;
            }

            try
            {
                this.SelectedCommandViewModel.SendCommand();
            }
            catch (WelreviaException ex)
            {
                this.GetLogger().Log(LogCategory.Exception, ex);
                this.Output.Add(ex.Message);
                this.IsExecuting = false;
            }
        }

        private bool OnNextActionCommandCanExecute(EmptyCommandArgument empty)
        {
            if (this.SelectedCommandViewModel == null || this.maintenanceService == null || !this.maintenanceService.CanControlInstrumentViaTerminal())
            {
                return false;
            }

            return this.IsExecuting ? !this.isAborting : this.SelectedCommandViewModel.IsCommandPopulated;
        }

        private void OnCommandEditingStarted(object sender, EventArgs e)
        {
            this.ReevaluateCommandsCanExecute();
        }

        private void OnCommandExecutionStarted(object sender, EventArgs e)
        {
            this.Output.Add("> " + ((ITerminalCommandViewModel)sender).LastCommandSent);
            this.IsExecuting = true;
        }

        private void OnTerminalResponse(TerminalResponseEventArgument args)
        {
            this.Output.Add(args.Response);
        }

        private void OnExecutionEnd(EmptyEventArgument empty)
        {
            this.IsExecuting = false;
        }

        private void OnMaintenanceError(MaintenanceErrorEventArgument args)
        {
            if (this.IsExecuting)
            {
                this.Output.Add(args.ErrorText);
                this.IsExecuting = false;
            }
        }

        #endregion
    }
}

namespace Welrevia.ProcessUI.ProcessEnvironment
{
    using System;
    using System.ComponentModel;
    using System.Windows;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;
    using Unity;

    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Commands;
    using Welrevia.Infrastructure.Events;
    using Welrevia.Infrastructure.Events.Process;
    using Welrevia.Infrastructure.Interfaces;
    using Welrevia.Infrastructure.Interfaces.GlobalDialogs;
    using Welrevia.Infrastructure.Interfaces.Process;
    using Welrevia.Infrastructure.Interfaces.ProcessUI;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.Infrastructure.ResultCaching;
    using Welrevia.ObjectModel.Models.Utilities.ProcessEventData;
    using Welrevia.ProcessUI.PreviewVisualization;
    using Welrevia.ProcessUI.ProcessProfileWizard;
    using Welrevia.ProcessUI.Resources;
    using Welrevia.Utility;
    using Welrevia.Utility.Logging;

    [LicenseProvider(typeof(LicenseSupport.StringLicenseProvider))]
    public class ProcessEnvironmentViewModel : ViewModelBase, IProcessEnvironmentViewModel
    {
        #region Fields

        /// <summary>
        /// Indicates whether the view is active or not. Used for command CanExecute() evaluation.
        /// </summary>
        private bool isActive;

        /// <summary>
        /// The process profile wizard view model.
        /// </summary>
        private IWizardViewModel processWizzardVM;

        /// <summary>
        /// The process preview visualization view model.
        /// </summary>
        private IPreviewVisualizationViewModel processPreviewVM;

        /// <summary>
        /// The status information view model.
        /// </summary>
        private IStatusInformationViewModel iStatusInformationViewModel;

        /// <summary>
        /// The event aggregator.
        /// </summary>
        private IEventAggregator eventAggregator;

        /// <summary>
        /// Indicates whether the process is running or not.
        /// </summary>
        private bool isProcessRunning;

        /// <summary>
        /// The process has been aborted by the user.
        /// </summary>
        private bool processHasBeenAborted;

        /// <summary>
        /// The subscription token to the detail edit enter event.
        /// </summary>
        private SubscriptionToken detailEditEnterToken;

        /// <summary>
        /// The subscription token to the detail edit leave event.
        /// </summary>
        private SubscriptionToken detailEditLeaveToken;

        /// <summary>
        /// Indicates whether the detail edit mode is active or not.
        /// </summary>
        private bool isNotInEditMode;

        /// <summary>
        /// Indicates whether the preview visualization is active or not (showing the process preview/profile wizard).
        /// </summary>
        private bool isPreviewVisualizationActive;

        /// <summary>
        /// Start process.
        /// </summary>
        private WelreviaCommand startProcess;

        /// <summary>
        /// Stop process.
        /// </summary>
        private WelreviaCommand stopProcess;

        /// <summary>
        /// Continue process.
        /// </summary>
        private WelreviaCommand continueProcess;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessEnvironmentViewModel"/> class.
        /// </summary>
        /// <param name="view">
        /// The view.
        /// </param>
        /// <param name="container">
        /// The Unity container.
        /// </param>
        public ProcessEnvironmentViewModel(IProcessEnvironmentView view, IUnityContainer container)
            : base(container)
        {
            LicenseManager.Validate(typeof(ProcessEnvironmentViewModel));

            this.isNotInEditMode = true;

            this.CreateLocalCommands();

            // Initialize view.
            view.ViewModel = this;
            this.View = view;

            this.DisplayName = "Process Environment";
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether the view is active or not. Used for command CanExecute() evaluation.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return this.isActive;
            }

            set
            {
                if (value != this.isActive)
                {
                    this.isActive = value;
                    this.OnPropertyChanged("IsActive");
                    this.ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the detail edit mode is not active.
        /// </summary>
        public bool IsNotInEditMode
        {
            get
            {
                return this.isNotInEditMode;
            }
            
            set
            {
                if (value != this.isNotInEditMode)
                {
                    this.isNotInEditMode = value;
                    this.OnPropertyChanged("IsNotInEditMode");
                }
            }
        }

        /// <summary>
        /// Gets the process commands.
        /// </summary>
        public IWelreviaProcessCommands ProcessCommands { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void Initialize()
        {
            this.ResolveDependencies();

            // Disable commands.
            this.ProcessCommands.EnableAllCommands(false);
            this.ProcessCommands.DisableCommand(this.ProcessCommands.StopProcess);

            // Initialize view models.
            this.processWizzardVM.Initialize();
            this.iStatusInformationViewModel.Initialize();
            this.processPreviewVM.Initialize();

            this.ActivateProcessProfileWizzard();

            this.SubscribeToEvents();
        }

        /// <summary>
        /// Resolves the dependencies.
        /// </summary>
        private void ResolveDependencies()
        {
            this.eventAggregator = this.ResolveEventAggregator();

            this.detailEditEnterToken = this.eventAggregator.GetEvent<DetailEditEnterEvent>().Subscribe(this.OnDetailEditEnterEvent);
            this.detailEditLeaveToken = this.eventAggregator.GetEvent<DetailEditLeaveEvent>().Subscribe(this.OnDetailEditLeaveEvent);

            IRegionManager regionManager = this.ResolveRegionManager();

            this.iStatusInformationViewModel = this.ResolveViewModel<IStatusInformationViewModel>();
            regionManager.RegisterViewWithRegion("StatusInfoRegion", () => this.iStatusInformationViewModel.View);

            this.processWizzardVM = this.ResolveViewModel<IWizardViewModel>();
            regionManager.RegisterViewWithRegion("ProcessPreviewRegion", () => this.processWizzardVM.View);

            this.processPreviewVM = this.ResolveViewModel<IPreviewVisualizationViewModel>();
            regionManager.RegisterViewWithRegion("ProcessPreviewRegion", () => this.processPreviewVM.View);
        }


        /// <summary>
        /// Reevaluates the commands can execute.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            this.startProcess.RaiseCanExecuteChanged();
            this.stopProcess.RaiseCanExecuteChanged();
            this.continueProcess.RaiseCanExecuteChanged();
        }

        #endregion

        /// <summary>
        /// Gets a value indicating whether to enable accepting the process results.
        /// </summary>
        /// <param name="empty">
        /// The Empty command argument.
        /// </param>
        /// <returns>True if the command can be executed, false otherwise.</returns>
        private bool OnAcceptProcessResultsCanExecute(EmptyCommandArgument empty)
        {
            return !this.isProcessRunning;
        }

        /// <summary>
        /// Accepts the results of the process.
        /// </summary>
        /// <param name="empty">
        /// The Empty command argument.
        /// </param>
        private void OnAcceptProcessResultsCommand(EmptyCommandArgument empty)
        {
            this.AfterProcessCleanup();
        }

        /// <summary>
        /// Gets a value indicating whether to enable starting the process.
        /// </summary>
        /// <param name="empty">
        /// The Empty command argument.
        /// </param>
        /// <returns>True if the command can be executed, false otherwise.</returns>
        private bool OnStartProcessCanExecute(EmptyCommandArgument empty)
        {
            return !this.isProcessRunning;
        }

        /// <summary>
        /// Starts the process.
        /// </summary>
        /// <param name="empty">
        /// The Empty command argument.
        /// </param>
        private void OnStartProcessCommand(EmptyCommandArgument empty)
        {
            this.processWizzardVM.ExecuteOrder();
        }

        /// <summary>
        /// Gets a value indicating whether to enable stopping the process.
        /// </summary>
        /// <param name="empty">
        /// The Empty command argument.
        /// </param>
        /// <returns>True if the command can be executed, false otherwise.</returns>
        private bool OnStopProcessCanExecute(EmptyCommandArgument empty)
        {
            return this.isProcessRunning ? !this.processHasBeenAborted : false;
        }

        /// <summary>
        /// Stops the process.
        /// </summary>
        /// <param name="empty">
        /// The Empty command argument.
        /// </param>
        private void OnStopProcessCommand(EmptyCommandArgument empty)
        {
            this.Resolve<IProcessController>().AbortProcess();

            // Lock stop button.
            this.processHasBeenAborted = true;

            this.ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Creates the local commands.
        /// </summary>
        private void CreateLocalCommands()
        {
            this.ProcessCommands = this.ResolveCommandContainer<IWelreviaProcessCommands>();

            this.startProcess = new WelreviaCommand(this, this.OnStartProcessCommand, this.OnStartProcessCanExecute);
            this.ProcessCommands.StartProcess.RegisterCommand(this.startProcess);

            this.stopProcess = new WelreviaCommand(this, this.OnStopProcessCommand, this.OnStopProcessCanExecute);
            this.ProcessCommands.StopProcess.RegisterCommand(this.stopProcess);

            this.continueProcess = new WelreviaCommand(this, this.OnAcceptProcessResultsCommand, this.OnAcceptProcessResultsCanExecute);
            this.ProcessCommands.AcceptProcessResults.RegisterCommand(this.continueProcess);
        }

        #region EventHandlers

        /// <summary>
        /// Called when detail edit enter event received.
        /// </summary>
        /// <param name="parameter">
        /// Detail enter edit event argument.
        /// </param>
        private void OnDetailEditEnterEvent(object parameter)
        {
            if (this.IsViewVisible)
            {
                this.IsNotInEditMode = false;
            }
        }

        /// <summary>
        /// Called when detail edit leave event received.
        /// </summary>
        /// <param name="parameter">
        /// Detail leave edit event argument.
        /// </param>
        private void OnDetailEditLeaveEvent(object parameter)
        {
            if (this.IsViewVisible)
            {
                this.IsNotInEditMode = true;
            }
        }

        #endregion

        #region Local helper methods

        /// <summary>
        /// Subscribes to the process events from the event aggregator.
        /// </summary>
        private void SubscribeToEvents()
        {
            if (!this.eventAggregator.GetEvent<ProcessStartedEvent>().Contains(this.OnProcessStarted))
            {
                this.eventAggregator.GetEvent<ProcessStartedEvent>().Subscribe(this.OnProcessStarted);
            }

            if (!this.eventAggregator.GetEvent<ProcessFinishedEvent>().Contains(this.OnProcessFinished))
            {
                this.eventAggregator.GetEvent<ProcessFinishedEvent>().Subscribe(this.OnProcessFinished);
            }

            if (!this.eventAggregator.GetEvent<ProcessErrorEvent>().Contains(this.OnProcessError))
            {
                this.eventAggregator.GetEvent<ProcessErrorEvent>().Subscribe(this.OnProcessError);
            }

            if (!this.eventAggregator.GetEvent<ProcessAbortedEvent>().Contains(this.OnProcessAborted))
            {
                this.eventAggregator.GetEvent<ProcessAbortedEvent>().Subscribe(this.OnProcessAborted);
            }
        }

        /// <summary>
        /// Performs the cleanup after the process.
        /// </summary>
        private void AfterProcessCleanup()
        {
            this.processHasBeenAborted = false;
            this.isProcessRunning = false;
            this.ProcessCommands.EnableAllCommands(false);

            this.ActivateProcessProfileWizzard();

            this.ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Called when [process error].
        /// </summary>
        /// <param name="argument">
        /// The argument.
        /// </param>
        private void OnProcessError(ProcessErrorEventArgument argument)
        {
            // Enqueue results name that capture process failure.
            IResultCache resultCache = this.Resolve<IResultCache>();
            resultCache.ResultQueue.Enqueue(argument.ResultName);

            // Publish event that will stop long operation icon animation in the status bar.
            this.eventAggregator.GetEvent<LongSystemOperationEndedEvent>().Publish(null);

            // Display error dialog and alert the user of process failure.
            var errorDialog = this.Resolve<IErrorDialog>();
            errorDialog.ShowDialog(new[] { argument.ErrorMessage }, Messages.ProcessEnvironment_OrderExecutionFailed);

            // Perform process cleanup.
            this.AfterProcessCleanup();
        }

        /// <summary>
        /// Called when [process started].
        /// </summary>
        /// <param name="empty">
        /// The empty event argument.
        /// </param>
        private void OnProcessStarted(EmptyEventArgument empty)
        {
            // Set process to run.
            this.isProcessRunning = true;

            this.ProcessCommands.DisableAllCommands(false);

            // Show and enable stop command.
            this.stopProcess.IsVisible = true;
            this.ProcessCommands.EnableCommand(this.ProcessCommands.StopProcess);

            // Reevaluate commands can execute.
            this.ReevaluateCommandsCanExecute();

            this.ActivatePreviewVisualizationView();

            // Publish event that will start long time wait animation.
            this.eventAggregator.GetEvent<LongSystemOperationStartedEvent>().Publish(null);
        }

        /// <summary>
        /// Called when the process has finished.
        /// </summary>
        /// <param name="arg">
        /// The argument.
        /// </param>
        private void OnProcessFinished(ProcessFinishedEventArgument arg)
        {
            // Enqueue results name.
            IResultCache resultCache = this.Resolve<IResultCache>();
            resultCache.ResultQueue.Enqueue(arg.ResultName);

            // Set process not to run anymore.
            this.isProcessRunning = false;

            this.ProcessCommands.DisableAllCommands(false);

            // Show accept process result command and enable it.
            this.continueProcess.IsVisible = true;
            this.ProcessCommands.EnableCommand(this.ProcessCommands.AcceptProcessResults);

            // Reevaluate commands can execute.
            this.ReevaluateCommandsCanExecute();

            // Publish event that will stop long time wait animation.
            this.eventAggregator.GetEvent<LongSystemOperationEndedEvent>().Publish(null);

            // Show warnings.
            if (arg.Warnings.Count > 0)
            {
                var errorDialog = this.Resolve<IErrorDialog>();
                errorDialog.ShowDialog(arg.Warnings, Messages.ProcessEnvironment_ProcessFinishedWarningsCaption);
            }
        }

        /// <summary>
        /// Called when [process aborted].
        /// </summary>
        /// <param name="argument">
        /// The argument.
        /// </param>
        private void OnProcessAborted(ProcessAbortedEventArgument argument)
        {
            // Enqueue results name that capture process abortion.
            IResultCache resultCache = this.Resolve<IResultCache>();
            resultCache.ResultQueue.Enqueue(argument.ResultName);

            this.GetLogger().Log(LogLevel.Warning, LogCategory.Ivd, LogMessages.ProcessEnvironment_LogProcessAborted);

            // Publish event that will stop long operation icon animation in the status bar.
            this.eventAggregator.GetEvent<LongSystemOperationEndedEvent>().Publish(null);

            // Display dialog and alert the user of process abortion.
            var confirmationDialog = this.Resolve<IConfirmationDialog>();
            confirmationDialog.ShowDialog(Labels.ProcessPreview_AbortConfirmationDialog_Header, Labels.ProcessPreview_AbortConfirmationDialog_Body, MessageBoxButton.OK);

            // Perform process cleanup.
            this.AfterProcessCleanup();
        }

        /// <summary>
        /// Called when the session is ending.
        /// </summary>
        protected override void OnSessionEnding()
        {
            base.OnSessionEnding();

            if (this.isPreviewVisualizationActive)
            {
                this.AfterProcessCleanup();
            }
        }

        /// <summary>
        /// Activates preview visualization view.
        /// </summary>
        private void ActivatePreviewVisualizationView()
        {
            IRegionManager regionManager = this.ResolveRegionManager();
            IRegion region = regionManager.Regions["ProcessPreviewRegion"];
            region.Deactivate(this.processWizzardVM.View);
            region.Activate(this.processPreviewVM.View);

            this.isPreviewVisualizationActive = true;
        }

        /// <summary>
        /// Activates process profile wizzard form the process preview visualization view.
        /// </summary>
        private void ActivateProcessProfileWizzard()
        {
            IRegionManager regionManager = this.ResolveRegionManager();
            IRegion region = regionManager.Regions["ProcessPreviewRegion"];
            region.Deactivate(this.processPreviewVM.View);
            region.Activate(this.processWizzardVM.View);

            this.isPreviewVisualizationActive = false;
        }

        #endregion
    }
}

namespace Welrevia.InstrumentUI.Maintenance.LongPurgePage
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Unity;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.Infrastructure.Utils;
    using Welrevia.InstrumentUI.Common;
    using Welrevia.InstrumentUI.Resources;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.Utility;

    /// <summary>
    /// The view model of the long purge page: drives the long purge workflow of the instrument.
    /// </summary>
    public class LongPurgePageViewModel : WorkflowPageViewModelBase, ILongPurgePageViewModel
    {
        #region fields

        private ILongPurgeController longPurgeController;
        private IMaintenanceService maintenanceService;
        private ConnectionAwareWelreviaCommand restartCommand;
        private WelreviaCommand abortCommand;
        private ConnectionAwareWelreviaParameterCommand<LongPurgeTrigger> performTransitionCommand;
        private ISessionController sessionController;

        #endregion

        #region construction

        /// <summary>
        /// Initializes a new instance of the <see cref="LongPurgePageViewModel"/> class.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        public LongPurgePageViewModel(IUnityContainer container)
            : base(container)
        {
            this.CreateLocalCommands();

            this.DisplayName = Labels.LongPurgePage_Title;
            this.HelpTopic = "LongPurge.htm";
        }

        #endregion

        #region WorkflowPageViewModelBase overrides

        /// <summary>
        /// Gets a value indicating whether the user may run a long purge.
        /// </summary>
        public override bool HasPermission
        {
            get { return this.GetSessionController().HasBinaryPermission(PermissionObject.PerformCartridgePurge); }
        }

        /// <summary>
        /// Gets a value indicating whether the workflow has reached a final state.
        /// </summary>
        public override bool IsInFinalState
        {
            get { return this.longPurgeController.IsInFinalState; }
        }

        /// <summary>
        /// Gets a value indicating whether the workflow is in its initial state.
        /// </summary>
        public override bool IsInInitialState
        {
            get { return this.longPurgeController.IsInInitialState; }
        }

        /// <summary>
        /// Gets the states the workflow has passed and, while it runs, a placeholder for the steps ahead.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1006", Justification = "Nested generic is needed here.")]
        public IEnumerable<StateWrapper<LongPurgeState>> CurrentPathView
        {
            get
            {
                foreach (var stateWrapper in this.longPurgeController.HistoryPath)
                {
                    if (!stateWrapper.IsInternalState)
                    {
                        yield return stateWrapper;
                    }
                }

                if (this.longPurgeController.HasFollowUpStates && !this.longPurgeController.IsInInitialState && !this.longPurgeController.IsInFinalState)
                {
                    yield return new StateWrapper<LongPurgeState>(LongPurgeState.MoreStatesAheadDummy);
                }
            }
        }

        /// <summary>
        /// Resets the page to the start of the workflow.
        /// </summary>
        public override void ResetInternalStates()
        {
            this.LeaveDetailEditMode();

            this.longPurgeController.RestartWorkflow();
        }

        /// <summary>
        /// Resolves the controller and follows its workflow.
        /// </summary>
        public override void Initialize()
        {
            this.longPurgeController = this.Resolve<ILongPurgeController>();
            this.maintenanceService = this.Resolve<IMaintenanceService>();

            this.IsEnabled = true;
            this.IsVisible = true;
            this.IsPageValid = true;

            this.longPurgeController.HistoryPath.CollectionChanged += this.OnHistoryPathCollectionChanged;
            this.longPurgeController.FinalStateReached += this.OnWorkflowControllerFinalStateReached;
            this.longPurgeController.InitialStateLeft += this.OnWorkflowControllerInitialStateLeft;

            this.ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Returns the type of the view of this page.
        /// </summary>
        /// <returns>The type of the view.</returns>
        protected override Type GetViewType()
        {
            return typeof(ILongPurgePageView);
        }

        #endregion

        #region commands

        /// <summary>
        /// Gets the command that fires a trigger of the workflow.
        /// </summary>
        public ConnectionAwareWelreviaParameterCommand<LongPurgeTrigger> PerformTransitionCommand
        {
            get { return this.performTransitionCommand; }
        }

        /// <summary>
        /// Gets the command that restarts the finished workflow.
        /// </summary>
        public ConnectionAwareWelreviaCommand RestartCommand
        {
            get { return this.restartCommand; }
        }

        /// <summary>
        /// Gets the command that aborts the running step.
        /// </summary>
        public WelreviaCommand AbortCommand
        {
            get { return this.abortCommand; }
        }

        private void OnPerformTransitionCommand(LongPurgeTrigger trigger)
        {
            this.longPurgeController.PerformTransition(trigger);
            this.ReevaluateCommandsCanExecute();
        }

        private bool OnPerformTransitionCommandCanExecute(LongPurgeTrigger trigger)
        {
            return this.longPurgeController.PermittedTriggers.Contains(trigger);
        }

        private void OnRestartCommand(EmptyCommandArgument empty)
        {
            this.longPurgeController.RestartWorkflow();
        }

        private bool OnRestartCommandCanExecute(EmptyCommandArgument empty)
        {
            return this.IsInFinalState;
        }

        private void OnAbortCommand(EmptyCommandArgument empty)
        {
            this.IsAbortRequestPending = true;
            WorkflowExceptionHandlingUtils.TryAbortMaintenanceService(this, this.maintenanceService);
        }

        private bool OnAbortCommandCanExecute(EmptyCommandArgument empty)
        {
            return this.longPurgeController.HistoryPath.Count > 0
                && this.longPurgeController.HistoryPath.Last().CanAbort
                && !this.IsAbortRequestPending;
        }

        #endregion

        #region event handling

        /// <summary>
        /// Restarts the workflow for every new session.
        /// </summary>
        protected override void OnSessionStarted()
        {
            base.OnSessionStarted();

            this.longPurgeController.RestartWorkflow();
        }

        /// <summary>
        /// Reevaluates the commands of the page.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();

            this.performTransitionCommand.RaiseCanExecuteChanged();
            this.restartCommand.RaiseCanExecuteChanged();
            this.abortCommand.RaiseCanExecuteChanged();
        }

        private void CreateLocalCommands()
        {
            IUnityContainer container = this.Resolve<IUnityContainer>();
            this.performTransitionCommand = new ConnectionAwareWelreviaParameterCommand<LongPurgeTrigger>(container, this, this.OnPerformTransitionCommand, this.OnPerformTransitionCommandCanExecute);
            this.restartCommand = new ConnectionAwareWelreviaCommand(container, this, this.OnRestartCommand, this.OnRestartCommandCanExecute);
            this.abortCommand = new WelreviaCommand(this, this.OnAbortCommand, this.OnAbortCommandCanExecute);
        }

        private void OnHistoryPathCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            this.OnPropertyChanged("CurrentPathView");
            this.OnPropertyChanged("IsInInitialState");
            this.OnPropertyChanged("IsInFinalState");

            this.ReevaluateCommandsCanExecute();
        }

        private void OnWorkflowControllerInitialStateLeft(object sender, EventArgs e)
        {
            this.EnterDetailEditMode();
        }

        private void OnWorkflowControllerFinalStateReached(object sender, EventArgs e)
        {
            // a final state arrives naturally only after an abort: the abort request is done
            this.IsAbortRequestPending = false;
            this.LeaveDetailEditMode();
        }

        private ISessionController GetSessionController()
        {
            if (this.sessionController == null)
            {
                this.sessionController = this.Resolve<ISessionController>();
            }

            return this.sessionController;
        }

        #endregion
    }
}

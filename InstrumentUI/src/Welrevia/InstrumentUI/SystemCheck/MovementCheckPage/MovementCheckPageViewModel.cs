namespace Welrevia.InstrumentUI.SystemCheck.MovementCheckPage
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
    using Welrevia.ObjectModel.Models.SystemCheck;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.Utility;
    using Welrevia.Utility.Internationalization;
    using Welrevia.Utility.Logging;

    /// <summary>
    /// The view model of the sensor and movement check page: drives the movement check workflow and keeps its
    /// result, on its own or as a part of the complete system check.
    /// </summary>
    public class MovementCheckPageViewModel : SystemCheckWorkflowPageViewModelBase, IMovementCheckPageViewModel
    {
        #region fields

        private IMovementCheckController movementCheckController;
        private ITestService testService;
        private ISessionController sessionController;

        private ConnectionAwareWelreviaCommand restartCommand;
        private WelreviaCommand abortTestServiceCommand;
        private ConnectionAwareWelreviaParameterCommand<MovementCheckTrigger> performTransitionCommand;

        private EnumTranslator<MovementCheckTrigger> triggerTranslator;

        #endregion

        #region construction

        /// <summary>
        /// Initializes a new instance of the <see cref="MovementCheckPageViewModel"/> class.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        public MovementCheckPageViewModel(IUnityContainer container)
            : base(container)
        {
            this.CreateLocalCommands();

            this.DisplayName = Labels.MovementCheckPage_Title;
            this.triggerTranslator = new EnumTranslator<MovementCheckTrigger>();
            this.HelpTopic = "MovementCheck.htm";
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets a value indicating whether the user may run the sensor and movement check.
        /// </summary>
        public override bool HasPermission
        {
            get { return this.GetSessionController().HasBinaryPermission(PermissionObject.PerformSensorAndMovementCheck); }
        }

        /// <summary>
        /// Gets a value indicating whether the workflow has reached a final state.
        /// </summary>
        public override bool IsInFinalState
        {
            get { return this.movementCheckController.IsInFinalState; }
        }

        /// <summary>
        /// Gets a value indicating whether the workflow is in its initial state.
        /// </summary>
        public override bool IsInInitialState
        {
            get { return this.movementCheckController.IsInInitialState; }
        }

        /// <summary>
        /// Gets the states the workflow has passed and, while it runs, a placeholder for the steps ahead.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1006", Justification = "Nested generic is needed here.")]
        public IEnumerable<StateWrapper<MovementCheckState>> CurrentPathView
        {
            get
            {
                foreach (var state in this.movementCheckController.HistoryPath)
                {
                    if (!state.IsInternalState)
                    {
                        yield return state;
                    }
                }

                if (this.movementCheckController.HasFollowUpStates && !this.movementCheckController.IsInInitialState && !this.movementCheckController.IsInFinalState)
                {
                    yield return new StateWrapper<MovementCheckState>(MovementCheckState.MoreStatesAheadDummy);
                }
            }
        }

        /// <summary>
        /// Gets the result of the last movement check.
        /// </summary>
        public MovementCheck Result
        {
            get { return this.movementCheckController.Result; }
        }

        #endregion

        #region commands

        /// <summary>
        /// Gets the command that fires a trigger of the workflow.
        /// </summary>
        public ConnectionAwareWelreviaParameterCommand<MovementCheckTrigger> PerformTransitionCommand
        {
            get { return this.performTransitionCommand; }
        }

        /// <summary>
        /// Gets the command that restarts the finished check (not while the complete check runs).
        /// </summary>
        public ConnectionAwareWelreviaCommand RestartCommand
        {
            get { return this.restartCommand; }
        }

        /// <summary>
        /// Gets the command that aborts the running step of the test service.
        /// </summary>
        public WelreviaCommand AbortTestServiceCommand
        {
            get { return this.abortTestServiceCommand; }
        }

        private void OnPerformTransitionCommand(MovementCheckTrigger trigger)
        {
            this.GetLogger().Log(LogLevel.Information, LogCategory.General, this.triggerTranslator.Translate(trigger).Translation);
            this.movementCheckController.PerformTransition(trigger);
            this.ReevaluateCommandsCanExecute();
        }

        private bool OnPerformTransitionCommandCanExecute(MovementCheckTrigger trigger)
        {
            return this.movementCheckController.PermittedTriggers.Contains(trigger);
        }

        private void OnRestartCommand(EmptyCommandArgument empty)
        {
            this.movementCheckController.RestartWorkflow();
        }

        private bool OnRestartCommandCanExecute(EmptyCommandArgument empty)
        {
            return !this.IsCompleteCheckRunning && this.IsInFinalState;
        }

        private void OnAbortTestServiceCommand(EmptyCommandArgument empty)
        {
            this.IsAbortRequestPending = true;
            WorkflowExceptionHandlingUtils.TryAbortTestService(this.testService, this.Host);
        }

        private bool OnAbortTestServiceCommandCanExecute(EmptyCommandArgument empty)
        {
            return this.movementCheckController.HistoryPath.Count > 0
                && this.movementCheckController.HistoryPath.Last().CanAbort
                && !this.IsAbortRequestPending;
        }

        #endregion

        #region methods

        /// <summary>
        /// Resets the page to the start of the workflow.
        /// </summary>
        public override void ResetInternalStates()
        {
            this.LeaveDetailEditMode();
            this.movementCheckController.RestartWorkflow();
        }

        /// <summary>
        /// Resolves the controller and follows its workflow.
        /// </summary>
        public override void Initialize()
        {
            this.IsEnabled = true;
            this.IsVisible = true;
            this.IsPageValid = true;

            this.movementCheckController = this.Resolve<IMovementCheckController>();
            this.testService = this.Resolve<ITestService>();

            this.movementCheckController.HistoryPath.CollectionChanged += this.OnWorkflowControllerHistoryPathChanged;
            this.movementCheckController.FinalStateReached += this.OnWorkflowControllerFinalStateReached;
            this.movementCheckController.InitialStateLeft += this.OnWorkflowControllerInitialStateLeft;

            this.ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Returns the type of the view of this page.
        /// </summary>
        /// <returns>The type of the view.</returns>
        protected override Type GetViewType()
        {
            return typeof(IMovementCheckPageView);
        }

        /// <summary>
        /// Restarts the workflow for every new session.
        /// </summary>
        protected override void OnSessionStarted()
        {
            base.OnSessionStarted();
            this.movementCheckController.RestartWorkflow();
        }

        /// <summary>
        /// Reevaluates the commands of the page.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            this.performTransitionCommand.RaiseCanExecuteChanged();
            this.restartCommand.RaiseCanExecuteChanged();
            this.abortTestServiceCommand.RaiseCanExecuteChanged();
        }

        private void CreateLocalCommands()
        {
            IUnityContainer container = this.Resolve<IUnityContainer>();

            this.performTransitionCommand = new ConnectionAwareWelreviaParameterCommand<MovementCheckTrigger>(container, this, this.OnPerformTransitionCommand, this.OnPerformTransitionCommandCanExecute);
            this.restartCommand = new ConnectionAwareWelreviaCommand(container, this, this.OnRestartCommand, this.OnRestartCommandCanExecute);
            this.abortTestServiceCommand = new WelreviaCommand(this, this.OnAbortTestServiceCommand, this.OnAbortTestServiceCommandCanExecute);
        }

        private void OnWorkflowControllerHistoryPathChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            this.OnPropertyChanged("CurrentPathView");
            this.OnPropertyChanged("Result");
            this.ReevaluateCommandsCanExecute();
        }

        private void OnWorkflowControllerInitialStateLeft(object sender, EventArgs e)
        {
            this.EnterDetailEditMode();
        }

        private void OnWorkflowControllerFinalStateReached(object sender, EventArgs e)
        {
            this.IsAbortRequestPending = false;
            this.LeaveDetailEditMode();

            if (this.IsCompleteCheckRunning)
            {
                // the complete check collects the result and saves it at its end
                this.Host.CompleteSystemCheckResult.MovementCheck = this.movementCheckController.Result;
            }
            else if (this.movementCheckController.HistoryPath.Last().State != MovementCheckState.Cancel)
            {
                // a single check is saved on its own; a canceled one is not
                var systemTestResult = new SystemTest { MovementCheck = this.movementCheckController.Result };
                WorkflowExceptionHandlingUtils.TrySaveSystemTestResult(this.testService, systemTestResult, this.Host);
            }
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

/*
 * Drives a detector test workflow from the page by resolving a state controller and a test service
 * from the Unity container and turning the controller's history, permitted triggers and events
 * into bindable properties and commands. The commands are built in the constructor, but their
 * predicates and most properties read the controller, which is only assigned in Initialize, so
 * Initialize must run before the UI evaluates them. Controller events refresh the bound
 * properties, switch detail edit mode on and off, and, once a final state is reached, save the
 * result. A test run on its own is saved through the test service; inside a complete check, the
 * result is copied into the host's combined result instead.
 */
namespace Welrevia.InstrumentUI.SystemCheck.DetectorTestPage
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    using Unity;

    using Welrevia.Infrastructure.Interfaces;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.Infrastructure.Utils;
    using Welrevia.InstrumentUI.Common;
    using Welrevia.InstrumentUI.Resources;
    using Welrevia.ObjectModel.Models.SystemCheck;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.Utility;
    using Welrevia.Utility.Collections;
    using Welrevia.Utility.Internationalization;
    using Welrevia.Utility.Logging;

    public class DetectorTestPageViewModel : SystemCheckWorkflowPageViewModelBase, IDetectorTestPageViewModel
    {
        /// <summary>
        /// Null until Initialize resolves it; CurrentPathView, the state properties and every
        /// command predicate dereference it.
        /// </summary>
        private IDetectorTestController detectorTestController;
        private ITestService testService;

        #region Commands

        private ConnectionAwareWelreviaCommand restartCommand;
        private WelreviaCommand abortTestServiceCommand;
        private ConnectionAwareWelreviaParameterCommand<DetectorTestTrigger> performTransitionCommand;

        #endregion

        private ISessionController sessionController;
        private EnumTranslator<DetectorTestTrigger> enumTranslator;

        #region Constructor

        public DetectorTestPageViewModel(IUnityContainer container)
            : base(container)
        {
            // The commands are created here so their properties are never null, even though their
            // predicates need the controller that Initialize supplies.
            this.CreateLocalCommands();

            this.DisplayName = Labels.DetectorTest_Title;
            this.enumTranslator = new EnumTranslator<DetectorTestTrigger>();
            this.HelpTopic = "1215a33a-8829-4eb0-945b-07da13fe5a72";
        }
        #endregion
        protected override Type GetViewType()
        {
            return typeof(IDetectorTestPageView);
        }

        public override bool HasPermission
        {
            get { return this.GetSessionController().HasBinaryPermission(PermissionObject.DetectorTest); }
        }


        [SuppressMessage("Microsoft.Design", "CA1006", Justification = "OL: Nested generic is needed here.")]
        public IEnumerable<StateWrapper<DetectorTestState>> CurrentPathView
        {
            get
            {
                foreach (var state in this.detectorTestController.HistoryPath)
                {
                    if (state.IsInternalState)
                    {
                        continue;
                    }

                    yield return state;
                }

                // show the upcoming state while the workflow is in progress
                if (!this.detectorTestController.HasFollowUpStates || this.detectorTestController.IsInInitialState || this.detectorTestController.IsInFinalState)
                {
                    yield break;
                }

                yield return new StateWrapper<DetectorTestState>(DetectorTestState.MoreStatesAheadDummy);
            }
        }

        public IDetectorTestController DetectorTestController
        {
            get
            {
                return this.detectorTestController;
            }

            set
            {
                // Notifies only on a real change, so assigning the same controller again raises no
                // event.
                if (this.detectorTestController != value)
                {
                    this.detectorTestController = value;
                    this.OnPropertyChanged("DetectorTestController");
                }
            }
        }

        #region PerformTransitionCommand

        public WelreviaParameterCommand<DetectorTestTrigger> PerformTransitionCommand
        {
            get { return this.performTransitionCommand; }
        }

        private void OnPerformTransitionCommand(DetectorTestTrigger arg)
        {
            // The trigger is logged by its translated text before the transition runs.
            this.GetLogger().Log(LogLevel.Information, LogCategory.General, this.enumTranslator.Translate(arg).Translation);
            this.detectorTestController.PerformTransition(arg);
            // A transition changes the permitted triggers, so every command's enabled state is
            // recomputed right away.
            this.ReevaluateCommandsCanExecute();
        }

        private bool OnPerformTransitionCommandCanExecute(DetectorTestTrigger arg)
        {
            // A trigger button is enabled only while the controller's current permitted triggers
            // contain that trigger.
            return this.detectorTestController.PermittedTriggers.Contains(arg);
        }

        #endregion

        #region RestartCommand

        public ConnectionAwareWelreviaCommand RestartCommand
        {
            get { return this.restartCommand; }
        }

        private void OnRestartCommand(EmptyCommandArgument empty)
        {
            this.detectorTestController.RestartWorkflow();
        }
        
        private bool OnRestartCommandCanExecute(EmptyCommandArgument empty)
        {
            // Restarting is blocked for the whole duration of a complete check; otherwise it is
            // allowed only once the workflow has reached its final state.
            if (this.IsCompleteCheckRunning)
            {
                return false;
            }

            return this.IsInFinalState;
        }

        #endregion

        #region AbortTestServiceCommand

        public WelreviaCommand AbortTestServiceCommand
        {
            get { return this.abortTestServiceCommand; }
        }

        private void OnAbortTestServiceCommand(EmptyCommandArgument empty)
        {
            // Set before the abort attempt, so the abort predicate returns false while the request
            // is outstanding; it is cleared again in OnWorkflowControllerFinalStateReached.
            this.IsAbortRequestPending = true;
            WorkflowExceptionHandlingUtils.TryAbortTestService(this.testService, this.Host);
        }
        
        private bool OnAbortTestServiceCommandCanExecute(EmptyCommandArgument empty)
        {
            // An empty history gives null, which makes the command disabled; otherwise the newest
            // state decides whether aborting is possible at all.
            var lastState = this.detectorTestController.HistoryPath.Count > 0 ? this.detectorTestController.HistoryPath.Last() : null;
            if (lastState != null && lastState.CanAbort)
            {
                return !this.IsAbortRequestPending;
            }

            return false;
        }

        #endregion

        protected override void OnSessionStarted()
        {
            base.OnSessionStarted();
            // Each new session starts the test from the beginning of the workflow.
            this.detectorTestController.RestartWorkflow();
        }

        private void CreateLocalCommands()
        {
            var container = base.Resolve<IUnityContainer>();

            this.performTransitionCommand = new ConnectionAwareWelreviaParameterCommand<DetectorTestTrigger>(
                container,
                this, 
                this.OnPerformTransitionCommand,
                this.OnPerformTransitionCommandCanExecute);

            this.restartCommand = new ConnectionAwareWelreviaCommand(
                container,
                this,
                this.OnRestartCommand,
                this.OnRestartCommandCanExecute);

            // Unlike the other two commands, this one is built without the container as a plain
            // command rather than a connection-aware one.
            this.abortTestServiceCommand = new WelreviaCommand(
                this,
                this.OnAbortTestServiceCommand,
                this.OnAbortTestServiceCommandCanExecute);
        }

        #region IDataContextPage Members

        public override void ResetInternalStates()
        {
            // Detail edit mode is left before restarting, because restarting returns the workflow
            // to its initial state, and detail edit mode is otherwise entered only when that state
            // is left.
            this.LeaveDetailEditMode();
            this.detectorTestController.RestartWorkflow();
        }

        #endregion

        #region Focusable Members

        public override void Initialize()
        {
            this.IsEnabled = true;
            this.IsVisible = true;
            this.IsPageValid = true;

            // The controller has to be resolved before the subscriptions below and before the
            // commands are re-evaluated, since both use it.
            ResolveDependencies();

            // These three handlers keep the page in step with the controller: history changes
            // refresh the bindings, and leaving the initial state or reaching the final state
            // switches detail edit mode.
            this.detectorTestController.HistoryPath.CollectionChanged += this.OnWorkflowControllerHistoryPathChanged;
            this.detectorTestController.FinalStateReached += this.OnWorkflowControllerFinalStateReached;
            this.detectorTestController.InitialStateLeft += this.OnWorkflowControllerInitialStateLeft;

            this.ReevaluateCommandsCanExecute();
        }

        #endregion

        private void OnWorkflowControllerHistoryPathChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
        {
            // CurrentPathView and the two overall-result properties all depend on the history, so
            // each is re-announced on every history change.
            this.OnPropertyChanged("CurrentPathView");
            this.OnPropertyChanged("OverallResult");
            this.OnPropertyChanged("OverallResultEvaluated");
            this.ReevaluateCommandsCanExecute();
        }

        private void OnWorkflowControllerInitialStateLeft(object sender, EventArgs e)
        {
            // Edit mode covers the span from leaving the initial state until a final state is
            // reached or the page is reset.
            this.EnterDetailEditMode();
        }

        private void OnWorkflowControllerFinalStateReached(object sender, EventArgs e)
        {
            // Clearing the flag lets the abort command be enabled again in the next run.
            this.IsAbortRequestPending = false;

            this.LeaveDetailEditMode();

            // a single test outside a system check is saved on its own
            if (!this.IsCompleteCheckRunning)
            {
                // A run that ended in the Cancel state returns here, so nothing is saved for it.
                if (this.detectorTestController.HistoryPath.Last().State == DetectorTestState.Cancel)
                {
                    // aborted tests are not saved
                    return;
                }

                var newTest = new SystemTest
                {
                    DetectorTest = this.detectorTestController.DetectorTestResult
                };

                // Saving goes through the exception-handling helper with the host passed in, so a
                // failed save is handled there rather than in this handler.
                WorkflowExceptionHandlingUtils.TrySaveSystemTestResult(this.testService, newTest, this.Host);
            }
            else
            {
                // write results into our system check result
                this.Host.CompleteSystemCheckResult.DetectorTest = this.detectorTestController.DetectorTestResult;
            }
        }

        private void ResolveDependencies()
        {
            this.detectorTestController = this.Resolve<IDetectorTestController>();
            this.testService = this.Resolve<ITestService>();
        }

        #region SetCommandsCanExecute
        protected override void ReevaluateCommandsCanExecute()
        {
            // The base commands are refreshed first, then the three commands owned by this page.
            base.ReevaluateCommandsCanExecute();
            this.performTransitionCommand.RaiseCanExecuteChanged();
            this.restartCommand.RaiseCanExecuteChanged();
            this.abortTestServiceCommand.RaiseCanExecuteChanged();
        }
        #endregion SetCommandsCanExecute

        #region IWorkflowPageViewModel

        public override bool IsInFinalState
        {
            get
            {
                return this.detectorTestController.IsInFinalState;
            }
        }

        public override bool IsInInitialState
        {
            get
            {
                return this.detectorTestController.IsInInitialState;
            }
        }

        #endregion

        private ISessionController GetSessionController()
        {
            // Resolved on first use and cached; HasPermission is its caller, and it does not
            // depend on Initialize having run.
            if (this.sessionController == null)
            {
                this.sessionController = this.Resolve<ISessionController>();
            }

            return this.sessionController;
        }
    }
}

/*
 * View model for a maintenance wizard page that runs an empty-nitrogen-bottle workflow through a
 * resolved controller. Initialize must run before commands are evaluated: it resolves the
 * controller and maintenance service and subscribes to the controller's history, final-state and
 * initial-state-left notifications. User triggers pass through PerformTransitionCommand to the
 * controller, and each history change raises property notifications and re-evaluates all three
 * commands. Starting a session or resetting the page restarts the workflow, while abort sets a
 * pending flag that is cleared when the final state is reached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using Unity;
using Welrevia.Controls;
using Welrevia.Infrastructure;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Interfaces.CommonServices;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.Infrastructure.Utils;
using Welrevia.InstrumentUI.Common;
using Welrevia.InstrumentUI.Resources;
using Welrevia.ObjectModel.Models.UserData;
using Welrevia.Utility;
using Welrevia.Utility.Collections;

namespace Welrevia.InstrumentUI.Maintenance.EmptyN2BottlePage {
    /// <summary>
    /// As defined in the UseCases-Document, UC-TAR008:
    /// This use-case should be accessible from the maintenance drawer.
    /// </summary>
    public class EmptyN2BottlePageViewModel
        : WorkflowPageViewModelBase, IEmptyN2BottlePageViewModel {
        #region (Private) Members

        /// <summary>
        /// Assigned only in ResolveDependencies during Initialize and null before that, so every
        /// handler and property that reads it depends on Initialize having run.
        /// </summary>
        private IEmptyNitrogenGasBottleController _myController;
        private ConnectionAwareWelreviaCommand _restartCommand;
        private WelreviaCommand _abortCommand;
        private ConnectionAwareWelreviaParameterCommand<EmptyNitrogenGasBottleTrigger> _performTransitionCommand;
        private IMaintenanceService _maintenanceService;
        /// <summary>
        /// Filled lazily by GetSessionController on first use and reused afterwards.
        /// </summary>
        private ISessionController _sessionController; 

        #endregion

        #region Ctor

        public EmptyN2BottlePageViewModel(IUnityContainer container)
            : base(container) {
            // The commands only store delegates here, and the controller is dereferenced only when
            // they are executed or evaluated.
            CreateLocalCommands();

            DisplayName = Labels.EmptyN2BottlePage_Title;
            HelpTopic = Constants.HTML_EMPTY_N2BOTTLE_WIZARD;
        }

        #endregion

        #region WorkflowPageViewModelBase overrides

        protected override Type GetViewType() {
            return typeof(IEmptyN2BottlePageView);
        }

        /// <summary>
        /// Public property accessor for the view to HasPermission.
        /// </summary>
        public override bool HasPermission {
            get {
                // Get the viewmodel registered ISessionController
                // This should be the ISessionController which is active for this scope's session.
                ISessionController sessionController = GetSessionController();
                
                // The check is a single yes/no permission for this maintenance action, using the
                // session controller cached by GetSessionController.
                return sessionController.HasBinaryPermission(
                    PermissionObject.MaintenanceEmptyN2Bottle);
            }
        }

        #endregion

        #region IEmptyN2BottlePageViewModel Members
        /// <summary>
        /// Returns a list of all visited states/pages and the next 2 page states/pages
        /// </summary>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1006",
            Justification = "OL: Nested generic is needed here.")]
        public IEnumerable<StateWrapper<EmptyNitrogenGasBottleState>> CurrentPathView {
            get {
                // Internal controller states are skipped, so the view lists only user-visible
                // steps.
                foreach (var state in _myController.HistoryPath) {
                    if (!state.IsInternalState) {
                        yield return state;
                    }
                }

                // A placeholder is appended only mid-workflow when more states follow. For
                // example, a history of A, internal B and C with follow-ups pending yields A, C
                // and the dummy entry, while in the initial or final state only A and C are
                // yielded.
                if (!_myController.HasFollowUpStates ||
                    _myController.IsInInitialState ||
                    _myController.IsInFinalState) {
                    yield break;
                }

                // add a fake state to force the display of an empty item
                yield return new StateWrapper<EmptyNitrogenGasBottleState>(EmptyNitrogenGasBottleState.MoreStatesAheadDummy);
            }
        }

        public WelreviaParameterCommand<EmptyNitrogenGasBottleTrigger> PerformTransitionCommand {
            get { return _performTransitionCommand; }
        }

        private void OnPerformTransitionCommand(EmptyNitrogenGasBottleTrigger arg) {
            _myController.PerformTransition(arg);

            // Re-evaluates right away, although the history-change handler also re-evaluates once
            // the controller updates its path.
            ReevaluateCommandsCanExecute();
        }

        private bool OnPerformTransitionCommandCanExecute(EmptyNitrogenGasBottleTrigger arg) {
            // Only triggers the controller currently permits are executable, so buttons for other
            // transitions stay disabled.
            return _myController.PermittedTriggers.Contains(arg);
        }
        
        public ConnectionAwareWelreviaCommand RestartCommand {
            get { return _restartCommand; }
        }

        private void OnRestartCommand(EmptyCommandArgument empty) {
            _myController.RestartWorkflow();
        }

        private bool OnRestartCommandCanExecute(EmptyCommandArgument empty) {
            // Restart is offered only after the workflow has reached its final state.
            return IsInFinalState;
        }

        public WelreviaCommand AbortCommand {
            get { return _abortCommand; }
        }

        private void OnAbortCommand(EmptyCommandArgument empty) {
            // Set before the abort attempt so OnAbortCommandCanExecute disables the command while
            // the abort is in flight. The flag is cleared only in
            // OnWorkflowControllerFinalStateReached.
            IsAbortRequestPending = true;

            WorkflowExceptionHandlingUtils.TryAbortMaintenanceService(this, _maintenanceService);
        }

        private bool OnAbortCommandCanExecute(EmptyCommandArgument empty) {
            // Only applicable in non-final wizard states and if we're not waiting
            // for the workflow controller to abort from history.
            if (_myController.HistoryPath.Count > 0 && 
                _myController.HistoryPath.Last().CanAbort) {
                // Abort requires a non-empty history whose last state allows aborting. An empty
                // history returns false.
                return !IsAbortRequestPending;
            }
            return false;
        }

        #endregion

        #region Overrides

        protected override void OnSessionStarted() {
            base.OnSessionStarted();

            // Each new session starts the workflow from its initial state.
            _myController.RestartWorkflow();
        }

        #endregion

        #region (Private) Methods

        private void CreateLocalCommands() {
            IUnityContainer myUnityContainer = Resolve<IUnityContainer>();

            _performTransitionCommand =
                        new ConnectionAwareWelreviaParameterCommand<EmptyNitrogenGasBottleTrigger>(
                            myUnityContainer,
                            this,
                            OnPerformTransitionCommand,
                            OnPerformTransitionCommandCanExecute);

            _restartCommand =
                new ConnectionAwareWelreviaCommand(
                    myUnityContainer,
                    this,
                    OnRestartCommand,
                    OnRestartCommandCanExecute);

            // Unlike the other two commands, abort is a plain WelreviaCommand built without the
            // container.
            _abortCommand =
                new WelreviaCommand(
                    this,
                    OnAbortCommand,
                    OnAbortCommandCanExecute);
        }

        public override void ResetInternalStates() {
            // Detail edit mode is left before restarting, mirroring what
            // OnWorkflowControllerFinalStateReached does when a run ends.
            LeaveDetailEditMode();
            
            _myController.RestartWorkflow();
        }
        
        public override void Initialize() {
            // Dependencies must be resolved before the event subscriptions below dereference the
            // controller.
            ResolveDependencies();

            IsEnabled = true;
            IsVisible = true;
            // Page does not have to be valid because all content is generated by user steps in workflow process.
            IsPageValid = true;

            // These subscriptions connect controller progress to the view: path changes refresh
            // bindings, and the two state events switch detail edit mode.
            _myController.HistoryPath.CollectionChanged += OnWorkflowControllerHistoryPathChanged;
            _myController.FinalStateReached += OnWorkflowControllerFinalStateReached;
            _myController.InitialStateLeft += OnWorkflowControllerInitialStateLeft;

            // Sets the initial enabled state of the commands now that the controller is available.
            ReevaluateCommandsCanExecute();
        }

        private void OnWorkflowControllerHistoryPathChanged(object sender, NotifyCollectionChangedEventArgs args) {
            // The property names must match the public properties exactly, because
            // IsInInitialState and IsInFinalState are computed from the controller and have no
            // change notification of their own.
            OnPropertyChanged("CurrentPathView");
            OnPropertyChanged("IsInInitialState");
            OnPropertyChanged("IsInFinalState");

            ReevaluateCommandsCanExecute();
        }

        private void OnWorkflowControllerInitialStateLeft(object sender, EventArgs e) {
            // Leaving the initial state means a workflow is underway, so the page enters detail
            // edit mode until the final state is reached.
            EnterDetailEditMode();
        }

        private void OnWorkflowControllerFinalStateReached(object sender, EventArgs e) {
            // Clearing the pending flag re-enables abort for the next run after a restart.
            IsAbortRequestPending = false;

            LeaveDetailEditMode();
        }

        private void ResolveDependencies() {
            _myController = Resolve<IEmptyNitrogenGasBottleController>();
            _maintenanceService = Resolve<IMaintenanceService>();
        }

        /// <summary>
        /// Base commands are refreshed first, then this page's three commands, so any change in
        /// controller state is reflected in the view.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute() {
            base.ReevaluateCommandsCanExecute();

            _performTransitionCommand.RaiseCanExecuteChanged();
            _restartCommand.RaiseCanExecuteChanged();
            _abortCommand.RaiseCanExecuteChanged();
        }

        public override bool IsInFinalState {
            // Read live from the controller, so change notifications for it come only from the
            // history-change handler.
            get { return _myController.IsInFinalState; }
        }

        public override bool IsInInitialState {
            get { return _myController.IsInInitialState; }
        }

        /// <summary>
        /// The session controller is resolved once on first access and the cached instance is
        /// reused by later permission checks.
        /// </summary>
        private ISessionController GetSessionController() {
            // Get the viewmodel registered ISessionController
            // This should be the ISessionController which is active for this scope's session.
            if (_sessionController == null) {
                _sessionController = Resolve<ISessionController>();
            }

            return _sessionController;
        }

        #endregion
    }
}

/*
 * View model for the purge maintenance page. It resolves a purge controller and maintenance
 * service in Initialize and listens to the controller's history path and state events. Its
 * commands perform a trigger, restart the workflow or request an abort. Each history change raises
 * notifications for the path view and state flags and re-evaluates every command's can-execute
 * state. Commands are built in the constructor, but their delegates and CurrentPathView use
 * _purgeController, which is only set once Initialize has run. Defining CODE_ANALYSIS keeps the
 * conditional SuppressMessage attribute below in the compiled metadata.
 */
#define CODE_ANALYSIS

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Unity;
using Welrevia.Utility;
using Welrevia.Utility.Collections;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Interfaces.CommonServices;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.Infrastructure.Utils;
using Welrevia.ObjectModel.Models.UserData;
using Welrevia.InstrumentUI.Common;

namespace Welrevia.InstrumentUI.Maintenance.PurgePage {
    public class PurgePageViewModel : WorkflowPageViewModelBase, IPurgePageViewModel {

        #region fields

        /// <summary>
        /// Stays null until ResolveDependencies runs from Initialize, so members reading it must
        /// not be used before then.
        /// </summary>
        private IPurgeController _purgeController;
        private IMaintenanceService _maintenanceService;
        private ConnectionAwareWelreviaCommand _restartCommand;
        private WelreviaCommand _abortCommand;
        private ConnectionAwareWelreviaParameterCommand<PurgeTrigger> _performTransitionCommand;
        /// <summary>
        /// Resolved lazily by GetSessionController on the first permission check rather than in
        /// ResolveDependencies.
        /// </summary>
        private ISessionController _sessionController;

        #endregion

        #region construction + init

        public PurgePageViewModel(IUnityContainer container)
            : base(container) {

            // commands...
            CreateLocalCommands();

            DisplayName = Resources.Labels.PurgePage_Title;
            HelpTopic = "Purge";
        }

        protected override Type GetViewType() {

            return typeof(IPurgePageView);
        }

        public override bool HasPermission {
            // The page is usable only by sessions holding the CanRunMaintenance binary permission.
            get { return GetSessionController().HasBinaryPermission(PermissionObject.CanRunMaintenance); }
        }

        [SuppressMessage("Microsoft.Design", "CA1006", Justification = "OL: Nested generic is needed here.")]
        public IEnumerable<StateWrapper<PurgeState>> CurrentPathView {
            // Lazy iterator, re-run on each enumeration, that skips internal states. It appends a
            // MoreStatesAheadDummy placeholder only while follow-up states exist and the workflow
            // is neither initial nor final. Example: history A, internal B, C, mid-run with
            // follow-ups, yields A, C, dummy.
            get {
                foreach (var stateWrapper in _purgeController.HistoryPath) {
                    if (stateWrapper.IsInternalState) {
                        continue;
                    }
                    yield return stateWrapper;
                }

                // while the workflow is running and has follow-up states, show the next state...
                if (!_purgeController.HasFollowUpStates || _purgeController.IsInInitialState || _purgeController.IsInFinalState) {
                    yield break;
                } else {
                    yield return new StateWrapper<PurgeState>(PurgeState.MoreStatesAheadDummy);
                }
            }
        }
        #endregion

        #region commands

        public ConnectionAwareWelreviaParameterCommand<PurgeTrigger> PerformTransitionCommand {
            get { return _performTransitionCommand; }
        }
        private void OnPerformTransitionCommand(PurgeTrigger arg) {
            _purgeController.PerformTransition(arg);
            // A transition changes the permitted triggers and the last state's CanAbort, so every
            // command's can-execute is refreshed.
            ReevaluateCommandsCanExecute();
        }
        private bool OnPerformTransitionCommandCanExecute(PurgeTrigger arg) {
            // Limits the command to triggers the controller currently permits from its state.
            return _purgeController.PermittedTriggers.Contains(arg);
        }


        public ConnectionAwareWelreviaCommand RestartCommand {
            get { return _restartCommand; }
        }
        private void OnRestartCommand(EmptyCommandArgument empty) {
            _purgeController.RestartWorkflow();
        }
        private bool OnRestartCommandCanExecute(EmptyCommandArgument empty) {
            // Restart is offered only once the workflow has reached a final state.
            return IsInFinalState;
        }


        public WelreviaCommand AbortCommand {
            get { return _abortCommand; }
        }
        private void OnAbortCommand(EmptyCommandArgument empty) {
            // Setting the flag makes OnAbortCommandCanExecute return false until
            // OnWorkflowControllerFinalStateReached clears it, so repeated abort requests are
            // blocked.
            IsAbortRequestPending = true;
            WorkflowExceptionHandlingUtils.TryAbortMaintenanceService(this, _maintenanceService);
        }
        private bool OnAbortCommandCanExecute(EmptyCommandArgument empty) {
            // The Count check comes first because Last() throws on an empty history; abort also
            // needs the newest state to allow it and no abort already pending.
            return (_purgeController.HistoryPath.Count > 0)
                    && _purgeController.HistoryPath.Last().CanAbort
                    && (IsAbortRequestPending == false);
        }

        #endregion

        #region event handling + command delegate implementations

        protected override void OnSessionStarted() {
            base.OnSessionStarted();

            // every time we start a new session, restart the workflow...
            _purgeController.RestartWorkflow();
        }

        private void CreateLocalCommands() {

            // The container is passed to both connection-aware commands.
            IUnityContainer container = Resolve<IUnityContainer>();
            _performTransitionCommand = new ConnectionAwareWelreviaParameterCommand<PurgeTrigger>(container, this, OnPerformTransitionCommand, OnPerformTransitionCommandCanExecute);
            _restartCommand = new ConnectionAwareWelreviaCommand(container, this, OnRestartCommand, OnRestartCommandCanExecute);
            _abortCommand = new WelreviaCommand(this, OnAbortCommand, OnAbortCommandCanExecute);
        }

        public override void ResetInternalStates() {
            // Leaves detail edit mode before restarting the workflow.
            LeaveDetailEditMode();

            _purgeController.RestartWorkflow();
        }

        public override void Initialize() {
            ResolveDependencies();

            IsEnabled = true;
            IsVisible = true;
            IsPageValid = true;

            // Subscribed here, not in the constructor, because the controller exists only after
            // ResolveDependencies.
            _purgeController.HistoryPath.CollectionChanged += OnHistoryPathCollectionChanged;
            _purgeController.FinalStateReached += OnWorkflowControllerFinalStateReached;
            _purgeController.InitialStateLeft += OnWorkflowControllerInitialStateLeft;

            // Sets the commands' initial enabled state from the freshly resolved controller.
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// CurrentPathView, IsInInitialState and IsInFinalState are read straight from the
        /// controller, so a history change is the trigger for announcing all three.
        /// </summary>
        private void OnHistoryPathCollectionChanged(object sender, NotifyCollectionChangedEventArgs args) {
            // property CurrentStateIndex is a derived property that does not use INotifyPropertyChanged
            OnPropertyChanged("CurrentPathView");
            // as is CurrentPathView
            OnPropertyChanged("IsInInitialState");
            // also raise changed event for View Steps
            OnPropertyChanged("IsInFinalState");

            ReevaluateCommandsCanExecute();
        }

        private void OnWorkflowControllerInitialStateLeft(object sender, EventArgs e) {
            // Detail edit mode starts once the workflow leaves its initial state and ends in
            // OnWorkflowControllerFinalStateReached or ResetInternalStates.
            EnterDetailEditMode();
        }

        private void OnWorkflowControllerFinalStateReached(object sender, EventArgs e) {
            // a final state arrives naturally only after an abort. reset the please-abort-flag here
            IsAbortRequestPending = false;
            LeaveDetailEditMode();
        }

        private void ResolveDependencies() {
            _purgeController = Resolve<IPurgeController>();
            _maintenanceService = Resolve<IMaintenanceService>();
        }

        protected override void ReevaluateCommandsCanExecute() {
            base.ReevaluateCommandsCanExecute();

            // Each command is told to query its can-execute delegate again.
            _performTransitionCommand.RaiseCanExecuteChanged();
            _restartCommand.RaiseCanExecuteChanged();
            _abortCommand.RaiseCanExecuteChanged();
        }

        #endregion

        #region WorkflowPageViewModelBase overrides

        /// <summary>
        /// Both state flags delegate to the controller; change notification for them comes from
        /// OnHistoryPathCollectionChanged.
        /// </summary>
        public override bool IsInFinalState {
            get { return _purgeController.IsInFinalState; }
        }
        public override bool IsInInitialState {
            get { return _purgeController.IsInInitialState; }
        }

        #endregion

        #region lazy accessors

        private ISessionController GetSessionController() {
            // Resolves once and caches the result for later calls.
            if (_sessionController == null) {
                _sessionController = Resolve<ISessionController>();
            }
            return _sessionController;
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Unity;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Interfaces.CommonServices;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.Infrastructure.Utils;
using Welrevia.InstrumentUI.Common;
using Welrevia.ObjectModel.Models.UserData;
using Welrevia.Utility;
using Welrevia.Utility.Internationalization;
using Welrevia.Utility.Logging;
using Welrevia.InstrumentUI.Resources;
using Welrevia.ObjectModel.Models.SystemCheck;


namespace Welrevia.InstrumentUI.SystemCheck.FilterCheckPage
{
    /// <summary>
    /// The view model that belongs to the filter check page.
    /// </summary>
    public class FilterCheckPageViewModel : SystemCheckWorkflowPageViewModelBase, IFilterCheckPageViewModel
    {
        #region Services

        private IFilterCheckController _filterCheckController;
        private IMaintenanceService _maintenanceService;
        private ITestService _testService;

        #endregion

        #region Commands

        private ConnectionAwareWelreviaParameterCommand<FilterCheckTrigger> _performTransitionCommand;
        private WelreviaCommand _abortMaintenanceServiceCommand;
        private WelreviaCommand _abortTestServiceCommand;
        private ConnectionAwareWelreviaCommand _restartCommand;

        #endregion

        #region Session

        private ISessionController _sessionController;

        #endregion

        private EnumTranslator<FilterCheckTrigger> _triggerTranslator;

        /// <summary>
        /// Builds an instance of FilterCheckPageViewModel
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        public FilterCheckPageViewModel(IUnityContainer container)
            : base(container)
        {
            CreateLocalCommands();
            DisplayName = Labels.FilterCheckPage_Title;
            _triggerTranslator = new EnumTranslator<FilterCheckTrigger>();
            HelpTopic = HelpTopics.FilterCheckPage;
        }

        /// <summary>
        /// Gets the type of the view.
        /// </summary>
        /// <returns>Returns the type of the data context, i.e. this type.</returns>
        protected override Type GetViewType()
        {
            return typeof(IFilterCheckPageView);
        }

        #region Properties

        /// <summary>
        /// Gets a value indicating whether the current user profile has the permission
        /// to perform a filter check.
        /// </summary>
        public override bool HasPermission
        {
            get
            {
                var sessionController = GetSessionController();
                return sessionController.HasBinaryPermission(PermissionObject.FilterCheckInSystemCheckToolBox);
            }
        }

        /// <summary>
        /// Gets an array of state wrapper objects the workflow currently passes. 
        /// </summary>
        /// <remarks>
        /// The path hereby is the view of the path this workflow is currently conducting. It marks
        /// the next states along the path as reachable while all other states are marked as non reachable.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006",
            Justification = "TK: Nested generic is needed here.")]
        public IEnumerable<StateWrapper<FilterCheckState>> CurrentPathView
        {
            get
            {
                foreach (var state in _filterCheckController.HistoryPath)
                {
                    if (!state.IsInternalState)
                    {
                        yield return state;
                    }
                }

                if (!_filterCheckController.HasFollowUpStates ||
                    _filterCheckController.IsInInitialState ||
                    _filterCheckController.IsInFinalState)
                {
                    yield break;
                }

                yield return new StateWrapper<FilterCheckState>(FilterCheckState.MoreStatesAheadDummy);
            }
        }

        #region Commands

        /// <summary>
        /// Gets perform transition command.
        /// This is a connection aware command and therefore it is only enabled if the connection is established..
        /// </summary>
        public ConnectionAwareWelreviaParameterCommand<FilterCheckTrigger> PerformTransitionCommand
        {
            get { return _performTransitionCommand; }
        }

        private void OnPerformTransitionCommand(FilterCheckTrigger arg)
        {
            var trigger = _triggerTranslator.Translate(arg);
            GetLogger().Log(LogLevel.Information, LogCategory.View, trigger.Translation);
            _filterCheckController.PerformTransition(arg);
            ReevaluateCommandsCanExecute();
        }
        private bool OnPerformTransitionCommandCanExecute(FilterCheckTrigger arg)
        {
            if (!_filterCheckController.PermittedTriggers.Contains(arg))
                return false;
            
            return _testService.CanPerformFilterCheck();
        }

        /// <summary>
        /// Gets the restart command.
        /// </summary>
        /// <value>The restart command.</value>
        public ConnectionAwareWelreviaCommand RestartCommand
        {
            get { return _restartCommand; }
        }
        private void OnRestartCommand(EmptyCommandArgument empty)
        {
            _filterCheckController.RestartWorkflow();
        }
        private bool OnRestartCommandCanExecute(EmptyCommandArgument empty)
        {
            return !IsCompleteCheckRunning && IsInFinalState;
        }
        
        /// <summary>
        /// Gets the abort maintenance service command.
        /// </summary>
        /// <value>The abort maintenance service command.</value>
        public WelreviaCommand AbortMaintenanceServiceCommand
        {
            get { return _abortMaintenanceServiceCommand; }
        }
        private void OnAbortMaintenanceServiceCommand(EmptyCommandArgument empty)
        {
            IsAbortRequestPending = true;
            WorkflowExceptionHandlingUtils.TryAbortMaintenanceService(_maintenanceService, Host);
        }
        private bool OnAbortMaintenanceServiceCommandCanExecute(EmptyCommandArgument empty)
        {
            return _filterCheckController.HistoryPath.Count > 0
                   && _filterCheckController.HistoryPath.Last().CanAbort
                   && !IsAbortRequestPending;
        }

        /// <summary>
        /// Gets the abort test service command.
        /// </summary>
        /// <value>The abort test service command.</value>
        public WelreviaCommand AbortTestServiceCommand
        {
            get { return _abortTestServiceCommand; }
        }
        private void OnAbortTestServiceCommand(EmptyCommandArgument empty)
        {
            IsAbortRequestPending = true;
            WorkflowExceptionHandlingUtils.TryAbortTestService(_testService, Host);
        }
        private bool OnAbortTestServiceCommandCanExecute(EmptyCommandArgument empty)
        {
            return _filterCheckController.HistoryPath.Count > 0 
                   && _filterCheckController.HistoryPath.Last().CanAbort
                   && !IsAbortRequestPending;
        }
        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// This method is invoked, when a new session was started.
        /// </summary>
        protected override void OnSessionStarted()
        {
            base.OnSessionStarted();
            _filterCheckController.RestartWorkflow();
        }

        #region Commands

        /// <summary>
        /// Creates the local only commands.
        /// </summary>
        private void CreateLocalCommands()
        {
            var container = Resolve<IUnityContainer>();
            _performTransitionCommand = new ConnectionAwareWelreviaParameterCommand<FilterCheckTrigger>(
                container,
                this,
                OnPerformTransitionCommand,
                OnPerformTransitionCommandCanExecute);

            _restartCommand = new ConnectionAwareWelreviaCommand(
                container,
                this,
                OnRestartCommand,
                OnRestartCommandCanExecute);

            _abortMaintenanceServiceCommand = new WelreviaCommand(
                this,
                OnAbortMaintenanceServiceCommand,
                OnAbortMaintenanceServiceCommandCanExecute);
            
            _abortTestServiceCommand = new WelreviaCommand(
                this,
                OnAbortTestServiceCommand,
                OnAbortTestServiceCommandCanExecute);
        }

        #endregion

        #region ISystemCheckWorkflowPageViewModel

        /// <summary>
        /// Resets the internal state of view model to a fresh instance.
        /// </summary>
        public override void ResetInternalStates()
        {
            LeaveDetailEditMode();
            _filterCheckController.RestartWorkflow();
        }

        #endregion

        #region IWizardPageViewModel

        /// <summary>
        /// Initializes the view model.
        /// </summary>
        public override void Initialize()
        {
            ResolveDependencies();
            IsEnabled = true;
            IsVisible = true;
            IsPageValid = true;
            _filterCheckController.HistoryPath.CollectionChanged += OnWorkflowControllerHistoryPathChanged;
            _filterCheckController.FinalStateReached += OnWorkflowControllerFinalStateReached;
            _filterCheckController.InitialStateLeft += OnWorkflowControllerInitialStateLeft;

            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Called when workflow controller history path changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void OnWorkflowControllerHistoryPathChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
        {
            OnPropertyChanged("CurrentPathView");
            OnPropertyChanged("CurrentPathViewRegressions");
            OnPropertyChanged("CurrentPathViewProgressions");
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Called when workflow controller initial state was left
        /// (i.e. when first transition is triggered).
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnWorkflowControllerInitialStateLeft(object sender, System.EventArgs e)
        {
            EnterDetailEditMode();
        }

        /// <summary>
        /// Called when workflow controller has reached the final state.
        /// </summary>
        private void OnWorkflowControllerFinalStateReached(object sender, System.EventArgs e)
        {
            IsAbortRequestPending = false;
            LeaveDetailEditMode();
            if (IsCompleteCheckRunning)
            {
                // Filter check is embedded in complete check context.
                // Do not update the system test result via 'TrySaveSystemTestResult' as this overrides
                // the result set by the other system tests.
                Host.CompleteSystemCheckResult.FilterCheck = _filterCheckController.Result;
            }
            else
            {
                // Do not save result in case of aborted filter check.
                if (_filterCheckController.HistoryPath.Last().State == FilterCheckState.Cancel)
                {
                    return;
                }

                var systemTestResult = new SystemTest
                                           {
                                               FilterCheck = _filterCheckController.Result
                                           };

                WorkflowExceptionHandlingUtils.TrySaveSystemTestResult(_testService, systemTestResult, Host);
            }
        }

        private void ResolveDependencies()
        {
            _filterCheckController = Resolve<IFilterCheckController>();
            _maintenanceService = Resolve<IMaintenanceService>();
            _testService = Resolve<ITestService>();
        }

        /// <summary>
        /// This method is called, whenever the can excute methods of all commands,
        /// this ViewModel provides, shall be reevaluated.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            _performTransitionCommand.RaiseCanExecuteChanged();            
            _restartCommand.RaiseCanExecuteChanged();
            
            _abortMaintenanceServiceCommand.RaiseCanExecuteChanged();
            _abortTestServiceCommand.RaiseCanExecuteChanged();
        }

        #endregion

        #region IWorkflowController members

        public override bool IsInFinalState
        {
            get { return _filterCheckController.IsInFinalState; }
        }

        public override bool IsInInitialState
        {
            get { return _filterCheckController.IsInInitialState; }
        }
        #endregion

        #region Session

        private ISessionController GetSessionController()
        {
            if (_sessionController == null)
            {
                _sessionController = Resolve<ISessionController>();
            }

            return _sessionController;
        }

        #endregion

        #endregion
    }
}

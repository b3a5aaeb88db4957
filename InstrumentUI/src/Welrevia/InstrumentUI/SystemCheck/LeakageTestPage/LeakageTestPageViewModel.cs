/*
 * Runs the leakage test page of the system check by driving an ILeakageTestController workflow
 * through commands and mirroring its progress to the view. Initialize resolves the controller and
 * test service and subscribes to the controller's history-path, initial-state-left and
 * final-state-reached events. Those handlers raise property notifications, publish long-operation
 * events and refresh command availability. On reaching a final state, the test result is either
 * saved through the test service or stored on the host's complete check result. The define keeps
 * the SuppressMessage attribute below in the compiled output.
 */
#define CODE_ANALYSIS

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Microsoft.Practices.Composite.Presentation.Events;
using Unity;
using Welrevia.Infrastructure.Events;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Interfaces.CommonServices;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.Infrastructure.Utils;
using Welrevia.InstrumentUI.Common;
using Welrevia.InstrumentUI.Resources;
using Welrevia.ObjectModel;
using Welrevia.ObjectModel.Models;
using Welrevia.ObjectModel.Models.SystemCheck;
using Welrevia.ObjectModel.Models.UserData;
using Welrevia.Utility;
using Welrevia.Utility.Collections;
using Welrevia.Utility.Internationalization;
using Welrevia.Utility.Logging;

namespace Welrevia.InstrumentUI.SystemCheck.LeakageTestPage
{
	public class LeakageTestPageViewModel : SystemCheckWorkflowPageViewModelBase, ILeakageTestPageViewModel
	{
		public LeakageTestPageViewModel(IUnityContainer container) : base(container)
		{
			CreateLocalCommands();
			DisplayName = Labels.LeakageTestPage_Title;
			// The translator is used only to turn a trigger into readable text for the verbose
			// log.
			_transitionTranslator = new EnumTranslator<LeakageTestTrigger>();
			HelpTopic = "96154.htm";
		}

		protected override Type GetViewType()
		{
			return typeof(ILeakageTestPageView);
		}

		public override bool HasPermission
		{
			get { return GetSessionController().HasBinaryPermission(PermissionObject.SystemCheckLeakageTest); }
		}

		#region Workflow Controller & States, Commands

		[SuppressMessage("Microsoft.Design", "CA1006", Justification = "Nested generic is needed here.")]
		public IEnumerable<StateWrapper<LeakageTestState>> CurrentPathView
		{
			get
			{
				// Internal states are hidden from the path. For example, history [A, internal B,
				// C] with follow-up states pending yields A, C and then the MoreStatesAheadDummy
				// placeholder.
				foreach (var state in _instrumentController.HistoryPath)
					if (state.IsInternalState == false)
						yield return state;

				// The placeholder is added only mid-run, meaning neither in the initial nor the
				// final state and only while further states follow.
				if (_instrumentController.HasFollowUpStates && _instrumentController.IsInInitialState == false &&
				    _instrumentController.IsInFinalState == false)
					yield return new StateWrapper<LeakageTestState>(LeakageTestState.MoreStatesAheadDummy);
			}
		}

		public ILeakageTestController LeakageTestController
		{
			get { return _instrumentController; }
			set
			{
				// Notification fires only when a different controller instance is assigned.
				if (_instrumentController != value)
				{
					_instrumentController = value;
					OnPropertyChanged("LeakageTestController");
				}
			}
		}


		public ConnectionAwareWelreviaParameterCommand<LeakageTestTrigger> PerformTransitionCommand
		{
			get { return _performTransitionCommand; }
		}

		private void OnPerformTransitionCommand(LeakageTestTrigger arg)
		{
			GetLogger().Log(LogLevel.Verbose, LogCategory.General, _transitionTranslator.Translate(arg).Translation);
			_instrumentController.PerformTransition(arg);
			// A transition changes the permitted triggers and the history, so every command's
			// CanExecute is re-queried.
			ReevaluateCommandsCanExecute();
		}

		private bool OnPerformTransitionCommandCanExecute(LeakageTestTrigger arg)
		{
			return _instrumentController.PermittedTriggers.Contains(arg);
		}

		public ConnectionAwareWelreviaCommand RestartCommand
		{
			get { return _restartCommand; }
		}

		private void OnRestartCommand(EmptyCommandArgument empty)
		{
			_instrumentController.RestartWorkflow();
		}

		private bool OnRestartCommandCanExecute(EmptyCommandArgument empty)
		{
			// Restart is offered only once the workflow has finished, and never while a complete
			// system check is running.
			return IsCompleteCheckRunning ? false : IsInFinalState;
		}

		public WelreviaCommand AbortTestServiceCommand
		{
			get { return _abortTestServiceCommand; }
		}

		private void OnAbortTestServiceCommand(EmptyCommandArgument empty)
		{
			// Setting the flag first disables the abort command, so the abort cannot be requested
			// twice. It is cleared again when the final state is reached.
			IsAbortRequestPending = true;

			WorkflowExceptionHandlingUtils.TryAbortTestService(_testService, Host);
		}

		private bool OnAbortTestServiceCommandCanExecute(EmptyCommandArgument empty)
		{
			// An empty history yields false. Otherwise the most recent state must allow aborting.
			return _instrumentController.HistoryPath.Count > 0 && _instrumentController.HistoryPath
			                                                            	.Last().CanAbort && !IsAbortRequestPending;
		}

		private ConnectionAwareWelreviaParameterCommand<LeakageTestTrigger> _performTransitionCommand;
		ConnectionAwareWelreviaCommand _restartCommand;
		private WelreviaCommand _abortTestServiceCommand;

		#endregion

		protected override void OnSessionStarted()
		{
			base.OnSessionStarted();

			// Relies on Initialize having already resolved the controller, because the field is
			// null until then.
			_instrumentController.RestartWorkflow();
		}

		private ILeakageTestController _instrumentController;
		private ITestService _testService;

		private void CreateLocalCommands()
		{
			IUnityContainer container = Resolve<IUnityContainer>();

			_performTransitionCommand = new ConnectionAwareWelreviaParameterCommand<LeakageTestTrigger>(container, this, OnPerformTransitionCommand, OnPerformTransitionCommandCanExecute);
			_restartCommand = new ConnectionAwareWelreviaCommand(container, this, OnRestartCommand, OnRestartCommandCanExecute);
			_abortTestServiceCommand = new WelreviaCommand(this, OnAbortTestServiceCommand, OnAbortTestServiceCommandCanExecute);
		}

		public override void ResetInternalStates()
		{
			LeaveDetailEditMode();
			_instrumentController.RestartWorkflow();
		}

		public override void Initialize()
		{
			IsEnabled = true;
			IsVisible = true;
			IsPageValid = true;

			ResolveDependencies();
			// Subscriptions must follow ResolveDependencies, since they attach to the controller
			// it resolves.
			_instrumentController.HistoryPath.CollectionChanged += OnWorkflowControllerHistoryPathChanged;
			_instrumentController.FinalStateReached += OnWorkflowControllerFinalStateReached;
			_instrumentController.InitialStateLeft += OnWorkflowControllerInitialStateLeft;
			ReevaluateCommandsCanExecute();
		}

		private void OnWorkflowControllerHistoryPathChanged(object sender, NotifyCollectionChangedEventArgs args)
		{
			// CurrentPathView is computed on every read, so the view must be told to read it again
			// whenever the history changes.
			OnPropertyChanged("CurrentPathView");
			OnPropertyChanged("CurrentWorkflowState");
			OnPropertyChanged("DisplayableWorkflowTransitions");

			ReevaluateCommandsCanExecute();
		}

		private void OnWorkflowControllerInitialStateLeft(object sender, EventArgs e)
		{
			EnterDetailEditMode();
		}

		private void OnWorkflowControllerFinalStateReached(object sender, EventArgs e)
		{
			// Reaching a final state ends any pending abort, which lets the abort command become
			// available on the next run.
			IsAbortRequestPending = false;
			LeaveDetailEditMode();

			if (IsCompleteCheckRunning == false)
			{
				// In a standalone run, a Failure or Cancel end saves nothing. During a complete
				// check, the result is handed to the host whatever the end state.
				if (_instrumentController.HistoryPath.Last().State == LeakageTestState.Failure || _instrumentController.HistoryPath.Last().State == LeakageTestState.Cancel)
					return;

				SystemTest systemTestResult = new SystemTest { CompleteLeakageTest = _instrumentController.CompleteLeakageTestResult };
				WorkflowExceptionHandlingUtils.TrySaveSystemTestResult(_testService, systemTestResult, Host);
			}
			else
				Host.CompleteSystemCheckResult.CompleteLeakageTest = _instrumentController.CompleteLeakageTestResult;
		}

		private void ResolveDependencies()
		{
			_instrumentController = Resolve<ILeakageTestController>();
			_testService = Resolve<ITestService>();
		}

		protected override void ReevaluateCommandsCanExecute()
		{
			base.ReevaluateCommandsCanExecute();

			_performTransitionCommand.RaiseCanExecuteChanged();
			_restartCommand.RaiseCanExecuteChanged();
			_abortTestServiceCommand.RaiseCanExecuteChanged();
		}

		protected override void EnterDetailEditMode()
		{
			// During a complete system check these events are not published, so a single leakage
			// test does not mark a long operation start or end.
			if (IsCompleteCheckRunning == false)
				ResolveEventAggregator().GetEvent<LongSystemOperationStartedEvent>().Publish(null);
		}

		protected override void LeaveDetailEditMode()
		{
			if (IsCompleteCheckRunning == false)
				ResolveEventAggregator().GetEvent<LongSystemOperationEndedEvent>().Publish(null);
		}

		public override bool IsInFinalState
		{
			// Both state properties delegate to the controller, so they are valid only after
			// Initialize.
			get { return _instrumentController.IsInFinalState; }
		}

		public override bool IsInInitialState
		{
			get { return _instrumentController.IsInInitialState; }
		}

		private ISessionController _sessionController;
		private EnumTranslator<LeakageTestTrigger> _transitionTranslator;

		private ISessionController GetSessionController()
		{
			// The session controller is resolved on first use and then cached for later permission
			// checks.
			return _sessionController ?? (_sessionController = Resolve<ISessionController>());
		}
	}
}

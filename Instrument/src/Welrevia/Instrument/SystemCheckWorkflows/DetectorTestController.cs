namespace Welrevia.Instrument.SystemCheckWorkflows
{
  using System;
  using System.Collections.Generic;

  using Unity;

  using Welrevia.Infrastructure.BaseClasses;
  using Welrevia.Infrastructure.Interfaces.Instrument;
  using Welrevia.Instrument.Resources;
  using Welrevia.ObjectModel.Models.SystemCheck;
  using Welrevia.Utility.Exceptions;
  using Welrevia.Utility.Logging;

  /// <summary>
  /// Provides a controller to change the state of a detector test execution
  /// </summary>
  public sealed class DetectorTestController : 
    WorkflowControllerBase<DetectorTestState, DetectorTestTrigger>, 
    IDetectorTestController
  {
    /// <summary>
    /// Encapsulate detector test status
    /// </summary>
    private DetectorTest parDetectorTestResult;

    /// <summary>
    /// Initializes a new instance of the <see cref="DetectorTestController" /> class.
    /// </summary>
    /// <param name="container">The container.</param>
    public DetectorTestController(IUnityContainer container)
      : base(container)
    {
      this.parDetectorTestResult = new DetectorTest();
      this.InitializeStateMachine();
    }

    /// <summary>
    /// result of the detector test, if even successful or not
    /// </summary>
    public DetectorTest DetectorTestResult
    {
      [Microsoft.Practices.Unity.InterceptionExtension.Tag("ServiceCall")]
      get
      {
        return this.parDetectorTestResult;
      }

      set
      {
        if (this.parDetectorTestResult != value)
        {
          this.parDetectorTestResult = value;
          this.OnPropertyChanged("DetectorTestResult");
        }
      }
    }

    /// <summary>
    /// Called when [DetectorTestInProgress].
    /// </summary>
    private void OnDetectorTestInProgress()
    {
      ITestService testService = this.Container.Resolve<ITestService>();

      try
      {
        // check the device states and return the result
        if (!testService.DetectorTestPermitted())
        {
          this.SetLastErrorMessage(Messages.DetectorTest_DeviceNotReady);
          
          // not in state, leave states
          this.WorkflowStateMachine.Fire(DetectorTestTrigger.DetectorTestError);

          return;
        }
      }
      catch (WelreviaUserException ex)
      {
        this.GetLogger().Log(LogCategory.Exception, ex);

        // Normally can't occur, because user action by test request selection 
        // and not by background process
        this.SetLastErrorMessage(ex.Message);

        // not in state, leave states
        this.WorkflowStateMachine.Fire(DetectorTestTrigger.DetectorTestError);

        return;
      }
      catch (WelreviaException ex)
      {
        this.GetLogger().Log(LogCategory.Exception, ex);

        this.SetLastErrorMessage(Messages.SystemCheck_GenericError);

        // not in state, leave states
        this.WorkflowStateMachine.Fire(DetectorTestTrigger.DetectorTestError);

        return;
      }

      // register events signals for detection by background process
      this.RegisterEventCallbacksDetectorTestInProgress();

      try
      {
        // start the test execution
        int durationInSeconds = testService.DetectorTest() / 1000;
        this.InitializeProgressTimer(durationInSeconds, true);
      }
      catch (WelreviaUserException ex)
      {
        this.UnregisterEventCallbacksDetectorTestInProgress();

        this.GetLogger().Log(LogCategory.Exception, ex);

        this.SetLastErrorMessage(ex.Message);

        // not in state, leave states
        this.WorkflowStateMachine.Fire(DetectorTestTrigger.DetectorTestError);
      }
      catch (WelreviaException ex)
      {
        this.UnregisterEventCallbacksDetectorTestInProgress();

        this.GetLogger().Log(LogCategory.Exception, ex);

        this.SetLastErrorMessage(Messages.SystemCheck_GenericError);

        // not in state, leave states
        this.WorkflowStateMachine.Fire(DetectorTestTrigger.DetectorTestError);
      }
      catch (Exception)
      {
        this.UnregisterEventCallbacksDetectorTestInProgress();
        throw;
      }
    }

    /// <summary>
    /// Registers the event callbacks detector in progress.
    /// </summary>
    private void RegisterEventCallbacksDetectorTestInProgress()
    {
      Microsoft.Practices.Composite.Events.IEventAggregator eventAggregator = this.Container.Resolve<Microsoft.Practices.Composite.Events.IEventAggregator>();

      eventAggregator.GetEvent<Infrastructure.Events.Maintenance.DetectorTestEndEvent>().Subscribe(this.OnDetectorTestEndEvent);
      eventAggregator.GetEvent<Infrastructure.Events.Maintenance.AbortExecutionEndEvent>().Subscribe(this.OnDetectorTestAbortEvent);
      eventAggregator.GetEvent<Infrastructure.Events.Maintenance.MaintenanceErrorEvent>().Subscribe(this.OnDetectorTestErrorEvent);
    }

    /// <summary>
    /// Unregisters the event callbacks detector in progress.
    /// </summary>
    private void UnregisterEventCallbacksDetectorTestInProgress()
    {
      Microsoft.Practices.Composite.Events.IEventAggregator eventAggregator = this.Container.Resolve<Microsoft.Practices.Composite.Events.IEventAggregator>();

      eventAggregator.GetEvent<Infrastructure.Events.Maintenance.DetectorTestEndEvent>().Unsubscribe(this.OnDetectorTestEndEvent);
      eventAggregator.GetEvent<Infrastructure.Events.Maintenance.AbortExecutionEndEvent>().Unsubscribe(this.OnDetectorTestAbortEvent);
      eventAggregator.GetEvent<Infrastructure.Events.Maintenance.MaintenanceErrorEvent>().Unsubscribe(this.OnDetectorTestErrorEvent);

      this.ResetProgressTimer();
    }

    /// <summary>
    /// Called when [detector test end event].
    /// </summary>
    /// <param name="detectorTestEndEventArgs">The <see cref="Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData.DetectorTestEndEventArgument"/> instance containing the event data.</param>
    private void OnDetectorTestEndEvent(Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData.DetectorTestEndEventArgument detectorTestEndEventArgs)
    {
      this.UnregisterEventCallbacksDetectorTestInProgress();

      this.parDetectorTestResult.AcquiredData = detectorTestEndEventArgs.Result;

      this.WorkflowStateMachine.Fire(DetectorTestTrigger.DetectorTestSuccess);
    }

    /// <summary>
    /// Called when [detector test abort event].
    /// </summary>
    /// <param name="args">The args.</param>
    private void OnDetectorTestAbortEvent(Welrevia.Utility.EmptyEventArgument args)
    {
      this.UnregisterEventCallbacksDetectorTestInProgress();

      this.WorkflowStateMachine.Fire(DetectorTestTrigger.DetectorTestCancel);
    }

    /// <summary>
    /// Called when [detector test error event].
    /// </summary>
    /// <param name="args">The args.</param>
    private void OnDetectorTestErrorEvent(Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData.MaintenanceErrorEventArgument args)
    {
      this.UnregisterEventCallbacksDetectorTestInProgress();

      this.SetLastErrorMessage(args.ErrorText);

      this.WorkflowStateMachine.Fire(DetectorTestTrigger.DetectorTestError);
    }

    /// <summary>
    /// Called when the test result is accepted.
    /// </summary>
    private void OnDetectorTestSuccess()
    {
      this.parDetectorTestResult.DetectorTestOk = true;
    }
    #region State machine

    /// <summary>
    /// Initializes the workflow states
    /// </summary>
    protected override void InitializeStateMachine()
    {
      // ##### state machine: DetectorTestController #####
      this.WorkflowStateMachine = new Stateless.StateMachine<DetectorTestState, DetectorTestTrigger>(DetectorTestState.Initial);

      // ##### DetectorTestNotStarted #####
      //
      this.WorkflowStateMachine.Configure(DetectorTestState.Initial)
        .Permit(DetectorTestTrigger.StartDetectorTest, DetectorTestState.DetectorTestInProgress)
        .OnEntry(() =>
        {
          // clean the path of history
          this.HistoryPath.Clear();
          this.InitializeResult();

          this.AddToCurrentPath(DetectorTestState.Initial);
        })
        .OnExit(() => this.GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.DetectorTestController_IVD_DetectorTestStarted));

      // ##### DetectorTestInProgress #####
      //
      this.WorkflowStateMachine.Configure(DetectorTestState.DetectorTestInProgress)
        .Permit(DetectorTestTrigger.DetectorTestSuccess, DetectorTestState.AcceptTestResultRequest)
        .Permit(DetectorTestTrigger.DetectorTestCancel, DetectorTestState.Cancel)
        .Permit(DetectorTestTrigger.DetectorTestError, DetectorTestState.Error)
        .OnEntry(() => this.AddToCurrentPath(DetectorTestState.DetectorTestInProgress))
        .OnEntryFrom(DetectorTestTrigger.StartDetectorTest, this.OnDetectorTestInProgress);

      // ##### DetectorTestFinishedWithNoError #####
      //
      this.WorkflowStateMachine.Configure(DetectorTestState.AcceptTestResultRequest)
        .Permit(DetectorTestTrigger.DetectorTestResultsAccepted, DetectorTestState.Success)
        .Permit(DetectorTestTrigger.DetectorTestResultsRejected, DetectorTestState.Failure)
        .OnEntry(() =>
        {
          this.AddToCurrentPath(DetectorTestState.AcceptTestResultRequest);

          // User action required
          this.GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.DetectorTestController_IVD_AcceptTestResultRequest);
        });

      // ##### Decision
      //
      this.WorkflowStateMachine.Configure(DetectorTestState.Success)
        .OnEntryFrom(DetectorTestTrigger.DetectorTestResultsAccepted, this.OnDetectorTestSuccess)
        .OnEntry(() =>
        {
          this.AddToCurrentPath(DetectorTestState.Success);

          this.GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.DetectorTestController_IVD_DetectorTestSucceeded);
        });

      // ##### DetectorTestFinishedWithError #####
      //
      this.WorkflowStateMachine.Configure(DetectorTestState.Error).OnEntry(
        () =>
        {
          this.AddToCurrentPathAsError(DetectorTestState.Error);

          this.GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.DetectorTestController_IVD_DetectorTestError);
        });

      // ##### TestResultRejectedByOperator #####
      //
      this.WorkflowStateMachine.Configure(DetectorTestState.Failure).OnEntry(
        () =>
        {
          this.AddToCurrentPath(DetectorTestState.Failure);

          this.GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.DetectorTestController_IVD_DetectorTestFailed);
        });

      // ##### DetectorTestCanceled #####
      //
      this.WorkflowStateMachine.Configure(DetectorTestState.Cancel).OnEntry(
        () =>
        {
          this.AddToCurrentPath(DetectorTestState.Cancel);

          this.GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.DetectorTestController_IVD_DetectorTestCanceled);
        });

      // clean the path of history
      this.HistoryPath.Clear();
      this.InitializeResult();

      this.AddToCurrentPath(DetectorTestState.Initial);
    }

    /// <summary>
    /// Initializes the result.
    /// </summary>
    private void InitializeResult()
    {
      this.parDetectorTestResult = new DetectorTest();
      this.parDetectorTestResult.DetectorTestOk = false;
    }

    #endregion

    #region From/To states restriction for final states

    /// <summary>
    /// Gets the set of workflow states that are valid reachable final states.
    /// Here order the workflow states for the standard directions from back to front
    /// Needed for check states, 
    /// 1) in normal processing 
    /// 2) at a restart. And we check states from the front to back. Finally in the
    /// front area only pure IVD-States are existing
    /// </summary>
    protected override IEnumerable<DetectorTestState> FinalStates
    {
      get
      {
        yield return DetectorTestState.Success;
        yield return DetectorTestState.Failure;
        yield return DetectorTestState.Error;
        yield return DetectorTestState.Cancel;
      }
    }

    /// <summary>
    /// Gets the set of initial states.
    /// </summary>
    protected override IEnumerable<DetectorTestState> InitialStates
    {
      get
      {
        // States without a previous workflow state must allways marked here
        yield return DetectorTestState.Initial;
      }
    }

    #endregion

    #region Workflow reset functions

    /// <summary>
    /// Called when [restart workflow].
    /// </summary>
    protected override void OnRestartWorkflow()
    {
      this.UnregisterEventCallbacksDetectorTestInProgress();
    }

    #endregion
  }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Unity;
using Microsoft.Practices.Unity.InterceptionExtension;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.Instrument.Resources;
using Welrevia.Infrastructure.Events.Maintenance;
using Welrevia.Utility;
using Welrevia.Utility.Exceptions;
using Welrevia.Utility.Internationalization;
using Welrevia.Utility.Logging;
using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;
using Welrevia.ObjectModel.Models.SystemCheck;
using Stateless;


namespace Welrevia.Instrument.SystemCheckWorkflows
{
    /// <summary>
    /// Controller class for the workflow of the leakage test system check.
    /// </summary>
    public sealed class LeakageTestController : WorkflowControllerBase<LeakageTestState, LeakageTestTrigger>, ILeakageTestController
    {
        #region Fields

        /// <summary>
        /// Leakage Test object represents the leakage test result object that is added to the loaded protocol result on process completion.
        /// </summary>
        private CompleteLeakageTest _completeLeakageTest;

        /// <summary>
        /// Estimated duration of the pressure test 2
        /// </summary>
        private int _estimatedPressureTestDuration;

        /// <summary>
        /// Cached maintenance service
        /// </summary>
        private IMaintenanceService _maintenanceService;

        /// <summary>
        /// True when the test with the unlatched cartridge is running
        /// </summary>
        private bool _isUnlatchedTestInProgress;

        /// <summary>
        /// True when the internal N2 supply has been selected
        /// </summary>
        private bool _useInternalN2Supply;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Constructor of the Leakage Test Controller
        /// </summary>
        /// <param name="container"></param>
        public LeakageTestController(IUnityContainer container) : base(container)
        {
            // Instantiate the Leakage Test
            InitializeResult();

            // Initializes the state machine
            InitializeStateMachine();
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Service used to manipulate the Cartridge Holder (Latch/Unlatch)
        /// </summary>
        private IMaintenanceService MaintenanceService
        {
            get
            {
                if (_maintenanceService == null)
                    _maintenanceService = Container.Resolve<IMaintenanceService>();
                return _maintenanceService;
            }
        }

        /// <summary>
        /// <see cref="ILeakageTestController.CompleteLeakageTestResult"/>
        /// </summary>
        public CompleteLeakageTest CompleteLeakageTestResult
        {
            [Tag("ServiceCall")]
            get { return _completeLeakageTest; }
        }

        /// <summary>
        /// Gets the latest result from the leakage test
        /// </summary>
        private LeakageTest CurrentLeakageTest
        {
            get { return _isUnlatchedTestInProgress ? CompleteLeakageTestResult.UnlatchedLeakageTest : CompleteLeakageTestResult.LatchedLeakageTest; }
        }

        /// <summary>
        /// Property used to show in history window the result of the test
        /// </summary>
        private string CurrentTestResult
        {
            get
            {
                if (CurrentLeakageTest != null)
                {
                    if (CurrentLeakageTest.PressureTest1Passed)
                        return Messages.LeakageTest_SuccessPart1;
                    if (CurrentLeakageTest.PressureTest2Passed)
                        return Messages.LeakageTest_SuccessPart2;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Current leakage rate string
        /// </summary>
        private string LeakageRateValue
        {
            get
            {
                if (CurrentLeakageTest != null)
                {
                    // Elapsed time converted from seconds to minutes
                    int minutes = (int)Math.Floor(CurrentLeakageTest.ElapsedTime / 60.0);
                    string result = StringFormatter.Format(Messages.LeakageTest_Failure,
                        minutes,
                        StringFormatter.FormatNumber("Unknown", CurrentLeakageTest.LeakageRate)); // conversion to a string with the current culture
                    return result;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Estimated pressure test 2 duration
        /// </summary>
        public int EstimatedPressureTest2Duration
        {
            get { return _estimatedPressureTestDuration; }
            set
            {
                if (_estimatedPressureTestDuration != value)
                {
                    _estimatedPressureTestDuration = value;
                    OnPropertyChanged("EstimatedPressureTest2Duration");
                }
            }
        }

        #endregion Properties

        #region Private Methods

        #region Actions

        /// <summary>
        /// Starts the internal pressure build up
        /// </summary>
        private void OnPressureBuildUpInternalN2SupplyInProgress()
        {
            // Get entry parameters 
            var testService = Container.Resolve<ITestService>();

            // Register event handlers of the internal N2 input supply
            RegisterEventCallbacksPressureBuildUpInternalN2SupplyInProgress();

            try
            {
                // Start the workflow
                int estimatedDurationInSeconds = testService.BuildUpInternalPressure();

                // Initialize a timer for update progress bar regularly
                InitializeProgressTimer(estimatedDurationInSeconds, true);
            }
            catch (WelreviaUserException ex)
            {
                // Unregister there are some event callbacks to avoid error (App is in Loading state, services are stopped and t event cannot be 
                // fired
                UnregisterEventCallbacksPressureBuildUpInternalN2SupplyInProgress();

                GetLogger().Log(LogCategory.Exception, ex);
                SetLastErrorMessage(ex.Message);
                WorkflowStateMachine.Fire(LeakageTestTrigger.LeakageTestError);
            }
            catch (WelreviaException ex)
            {
                // Unregister there are some event callbacks to avoid error (App is in Loading state, services are stopped and t event cannot be 
                // fired
                UnregisterEventCallbacksPressureBuildUpInternalN2SupplyInProgress();

                GetLogger().Log(LogCategory.Exception, ex);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                WorkflowStateMachine.Fire(LeakageTestTrigger.LeakageTestError);
            }
            catch (Exception)
            {
                // Unregister there are some event callbacks to avoid error (App is in Loading state, services are stopped and t event cannot be 
                // fired
                UnregisterEventCallbacksPressureBuildUpInternalN2SupplyInProgress();

                throw;
            }
        }

        /// <summary>
        /// Register an event handlers for some events.
        /// </summary>
        private void RegisterEventCallbacksPressureBuildUpInternalN2SupplyInProgress()
        {
            IEventAggregator ea = Container.Resolve<IEventAggregator>();

            ea.GetEvent<PressureBuildUpEndEvent>().Subscribe(OnPressureBuildUpInternalEndEvent);
            ea.GetEvent<AbortExecutionEndEvent>().Subscribe(OnPressureBuildUpInternalAbortEvent);
            ea.GetEvent<MaintenanceErrorEvent>().Subscribe(OnPressureBuildUpInternalError);
        }

        /// <summary>
        /// Unregister all callbacks registered previously and reset process timer
        /// </summary>
        private void UnregisterEventCallbacksPressureBuildUpInternalN2SupplyInProgress()
        {
            IEventAggregator ea = Container.Resolve<IEventAggregator>();
            ea.GetEvent<PressureBuildUpEndEvent>().Unsubscribe(OnPressureBuildUpInternalEndEvent);
            ea.GetEvent<AbortExecutionEndEvent>().Unsubscribe(OnPressureBuildUpInternalAbortEvent);
            ea.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnPressureBuildUpInternalError);

            ResetProgressTimer();
        }

        /// <summary>
        /// Triggers LeakageTestTrigger.PressureBuildupInternalN2SupplyComplete
        /// </summary>
        private void OnPressureBuildUpInternalEndEvent(EmptyEventArgument args)
        {
            // Unregister existing callbacks (no need to test state)
            UnregisterEventCallbacksPressureBuildUpInternalN2SupplyInProgress();

            // Change state to "Check pressure"
            WorkflowStateMachine.Fire(LeakageTestTrigger.PressureBuildupInternalN2SupplyComplete);
        }

        /// <summary>
        /// Custom abort handler triggered when an event is fired to abort
        /// </summary>
        private void OnPressureBuildUpInternalAbortEvent(EmptyEventArgument args)
        {
            // Unregister existing callbacks (no need to test state)
            UnregisterEventCallbacksPressureBuildUpInternalN2SupplyInProgress();

            // Abort the leakage test
            WorkflowStateMachine.Fire(LeakageTestTrigger.CancelLeakageTest);
        }

        /// <summary>
        /// Called when an error occured during maintenance
        /// Let's fire ExceptionOccured trigger to move to state EvSystemError
        /// </summary>
        private void OnPressureBuildUpInternalError(MaintenanceErrorEventArgument args)
        {
            // Unregister existing callbacks (no need to test state)
            UnregisterEventCallbacksPressureBuildUpInternalN2SupplyInProgress();

            SetLastErrorMessage(args.ErrorText);
            WorkflowStateMachine.Fire(LeakageTestTrigger.LeakageTestError);
        }

        /// <summary>
        /// Starts the Client test to get the value of the pressure.
        /// </summary>
        private void OnCheckPressureInternalN2SupplyInProgress()
        {
            ITestService testService = Container.Resolve<ITestService>();

            try
            {
                bool pressureCheckPassed = testService.CheckPressure();

                if (pressureCheckPassed)
                    WorkflowStateMachine.Fire(LeakageTestTrigger.PressureOkInternalN2Supply);
                else
                    WorkflowStateMachine.Fire(LeakageTestTrigger.PressureLowInternalN2Supply);
            }
            // Exception where the error is worth a stop of the process but the instrument remains functional
            // example: communication error
            catch (WelreviaUserException ex)
            {
                GetLogger().Log(LogCategory.Exception, ex);
                SetLastErrorMessage(ex.Message);
                WorkflowStateMachine.Fire(LeakageTestTrigger.LeakageTestError);
            }
            // Exception where the error is worth a stop of the instrument. A generic error message is shown in the UI
            catch (WelreviaException ex)
            {
                GetLogger().Log(LogCategory.Exception, ex);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                WorkflowStateMachine.Fire(LeakageTestTrigger.LeakageTestError);
            }
        }

        /// <summary>
        /// Starts the client pressure test
        /// </summary>
        private void OnCheckPressureExternalN2SupplyInProgress()
        {
            ITestService testService = Container.Resolve<ITestService>();

            try
            {
                // Launch the Check presure process on the external tubing
                bool pressureCheckPassed = testService.CheckPressure();

                // If the pressure check on the external tubing failed go to the insert tubing request state.
                if (pressureCheckPassed)
                    WorkflowStateMachine.Fire(LeakageTestTrigger.PressureOkExternalN2Supply);
                else
                    WorkflowStateMachine.Fire(LeakageTestTrigger.PressureLowExternalN2Supply);
            }
            // Exception where the error is worth a stop of the process but the instrument remains functional
            // example: communication error
            catch (WelreviaUserException ex)
            {
                GetLogger().Log(LogCategory.Exception, ex);
                SetLastErrorMessage(ex.Message);
                WorkflowStateMachine.Fire(LeakageTestTrigger.LeakageTestError);
            }
            // Exception where the error is worth a stop of the instrument. A generic error message is shown in the UI
            catch (WelreviaException ex)
            {
                GetLogger().Log(LogCategory.Exception, ex);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                WorkflowStateMachine.Fire(LeakageTestTrigger.LeakageTestError);
            }
        }

        /// <summary>
        /// Fires the trigger to move to "PressureTest1InProgress"
        /// </summary>
        private void OnPressureN2SupplyOk()
        {
            WorkflowStateMachine.Fire(LeakageTestTrigger.StartPressureTest);
        }

        /// <summary>
        /// Starts the Hardware process Pressure test 1
        /// </summary>
        private void OnPressureTest1InProgress()
        {
            // Get entry parameters 
            ITestService testService = Container.Resolve<ITestService>();

            // Register event handlers of the N2 pressure test
            RegisterEventCallbacksPressureTestInProgress();

            try
            {
                // Start the workflow
                int estimatedDurationInSeconds = testService.PressureTest();

                // Initialize a timer for update progress bar regularly
                InitializeProgressTimer(estimatedDurationInSeconds, true);
            }
            catch (WelreviaUserException ex)
            {
                // Unregister there are some event callbacks to avoid error (App is in Loading state, services are stopped and t event cannot be 
                // fired
                UnregisterEventCallbacksPressureTestInProgress();

                GetLogger().Log(LogCategory.Exception, ex);
                SetLastErrorMessage(ex.Message);
                WorkflowStateMachine.Fire(LeakageTestTrigger.LeakageTestError);
            }
            catch (WelreviaException ex)
            {
                // Unregister there are some event callbacks to avoid error (App is in Loading state, services are stopped and t event cannot be 
                // fired
                UnregisterEventCallbacksPressureTestInProgress();

                GetLogger().Log(LogCategory.Exception, ex);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                WorkflowStateMachine.Fire(LeakageTestTrigger.LeakageTestError);
            }
            catch (Exception)
            {
                // Unregister there are some event callbacks to avoid error (App is in Loading state, services are stopped and t event cannot be 
                // fired
                UnregisterEventCallbacksPressureTestInProgress();

                throw;
            }
        }

        /// <summary>
        /// Starts the progress of the Pressure test 2
        /// </summary>
        private void OnPressureTest2InProgress()
        {
            // Initialize a timer for update progress bar
            InitializeProgressTimer(EstimatedPressureTest2Duration, true);
        }

        /// <summary>
        /// Register an event handlers for some events.
        /// </summary>
        private void RegisterEventCallbacksPressureTestInProgress()
        {
            IEventAggregator ea = Container.Resolve<IEventAggregator>();

            ea.GetEvent<PressureTestEndEvent>().Subscribe(OnPressureTestInProgressEndEvent);
            ea.GetEvent<PressureFallbackTestStartEvent>().Subscribe(OnPressureFallbackTestStartEvent);
            ea.GetEvent<PressureTestFailureEvent>().Subscribe(OnPressureTestInProgressFailureEvent);
            ea.GetEvent<AbortExecutionEndEvent>().Subscribe(OnPressureTestInProgressCancel);
            ea.GetEvent<MaintenanceErrorEvent>().Subscribe(OnPressureTestInProgressError);
        }

        /// <summary>
        /// Unregister all callbacks registered previously and reset process timer
        /// </summary>
        private void UnregisterEventCallbacksPressureTestInProgress()
        {
            // Unregister triggered events
            IEventAggregator ea = Container.Resolve<IEventAggregator>();
            ea.GetEvent<PressureTestEndEvent>().Unsubscribe(OnPressureTestInProgressEndEvent);
            ea.GetEvent<PressureFallbackTestStartEvent>().Unsubscribe(OnPressureFallbackTestStartEvent);
            ea.GetEvent<PressureTestFailureEvent>().Unsubscribe(OnPressureTestInProgressFailureEvent);
            ea.GetEvent<AbortExecutionEndEvent>().Unsubscribe(OnPressureTestInProgressCancel);
            ea.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnPressureTestInProgressError);

            ResetProgressTimer();
        }

        /// <summary>
        /// Stores the test result and triggers state TestResultSuccess
        /// </summary>
        private void OnPressureTestInProgressEndEvent(PressureTestEventArgument args)
        {
            // Unregister existing callbacks (no need to test state)
            UnregisterEventCallbacksPressureTestInProgress();

            // Update last leakage test object
            if (_isUnlatchedTestInProgress)
                CompleteLeakageTestResult.UnlatchedLeakageTest = args.LeakageTest.DeepClone();
            else
                CompleteLeakageTestResult.LatchedLeakageTest = args.LeakageTest.DeepClone();

            // Fire result menu
            WorkflowStateMachine.Fire(LeakageTestTrigger.PressureTestSuccess);
        }

        private void OnPressureFallbackTestStartEvent(PressureFallbackTestStartEventArgument args)
        {
            IEventAggregator ea = Container.Resolve<IEventAggregator>();

            ea.GetEvent<PressureFallbackTestStartEvent>().Unsubscribe(OnPressureFallbackTestStartEvent);

            // Update Estimated duration
            EstimatedPressureTest2Duration = args.EstimatedDuration;

            // Start pressure switch new step 
            WorkflowStateMachine.Fire(LeakageTestTrigger.StartFallbackPressureTest);
        }

        /// <summary>
        /// Called when the pressure test failed
        /// Let's fire TestResultFailure trigger to move to state TestResultFailure
        /// </summary>
        private void OnPressureTestInProgressFailureEvent(PressureTestEventArgument args)
        {
            // Unregister existing callbacks (no need to test state)
            UnregisterEventCallbacksPressureTestInProgress();

            // Update last leakage test object
            if (_isUnlatchedTestInProgress)
                CompleteLeakageTestResult.UnlatchedLeakageTest = args.LeakageTest.DeepClone();
            else
                CompleteLeakageTestResult.LatchedLeakageTest = args.LeakageTest.DeepClone();

            // Fire result menu
            WorkflowStateMachine.Fire(LeakageTestTrigger.PressureTestFailed);
        }

        /// <summary>
        /// Custom handler called when user wants to cancel the pressure test
        /// </summary>
        private void OnPressureTestInProgressCancel(EmptyEventArgument args)
        {
            // Unregister existing callbacks
            UnregisterEventCallbacksPressureTestInProgress();

            // Cancel the pressure test
            WorkflowStateMachine.Fire(LeakageTestTrigger.PressureTestCancel);
        }

        /// <summary>
        /// Called when an error occured during the pressure test
        /// Let's fire ExceptionOccured trigger to move to state EvSystemError
        /// </summary>
        private void OnPressureTestInProgressError(MaintenanceErrorEventArgument args)
        {
            // Unregister existing callbacks (no need to test state)
            UnregisterEventCallbacksPressureTestInProgress();

            ResetProgressTimer();

            SetLastErrorMessage(args.ErrorText);
            WorkflowStateMachine.Fire(LeakageTestTrigger.LeakageTestError);
        }

        /// <summary>
        /// Starts the latch operation.
        /// Subscribe to events for success and failure.
        /// </summary>
        private void StartLatch()
        {
            IEventAggregator ea = Container.Resolve<IEventAggregator>();

            // Register to end event of the latch cartridge maintenance service
            ea.GetEvent<LatchCartridgeEndEvent>().Subscribe(OnLatchCartridgeEnd);
            // Register to failure event of the latch cartridge maintenance service
            ea.GetEvent<MaintenanceErrorEvent>().Subscribe(OnLatchCartridgeError);

            try
            {
                MaintenanceService.LatchCartridge();
            }
            catch (WelreviaUserException ex)
            {
                // Do cleanup after execution
                CleanupAfterLatch();

                GetLogger().Log(LogCategory.Exception, ex);
                SetLastErrorMessage(ex.Message);
                WorkflowStateMachine.Fire(LeakageTestTrigger.LatchError);
            }
            // Exception where the error is worth a stop of the instrument. A generic error message is shown in the UI
            catch (WelreviaException ex)
            {
                // Clean up when there is an WelreviaException
                CleanupAfterLatch();

                GetLogger().Log(LogCategory.Exception, ex);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                WorkflowStateMachine.Fire(LeakageTestTrigger.LatchError);
            }
            catch (Exception)
            {
                CleanupAfterLatch();
                throw;
            }
        }

        /// <summary>
        /// Handler called when latch process ends without error
        /// </summary>
        private void OnLatchCartridgeEnd(EmptyEventArgument empty)
        {
            // Do cleanup after execution
            CleanupAfterLatch();

            WorkflowStateMachine.Fire(LeakageTestTrigger.LatchOk);
        }

        /// <summary>
        /// Called when an error occured during latch
        /// </summary>
        private void OnLatchCartridgeError(MaintenanceErrorEventArgument args)
        {
            // Do cleanup after execution
            CleanupAfterLatch();

            // Save the error text and fire the failure trigger
            SetLastErrorMessage(args.ErrorText);
            WorkflowStateMachine.Fire(LeakageTestTrigger.LatchError);
        }

        /// <summary>
        /// Unsubscribe from events and reset the timer used for progress bars
        /// </summary>
        private void CleanupAfterLatch()
        {
            IEventAggregator ea = Container.Resolve<IEventAggregator>();

            // Unregister existing callbacks
            ea.GetEvent<LatchCartridgeEndEvent>().Unsubscribe(OnLatchCartridgeEnd);
            ea.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnLatchCartridgeError);

            // Reset custom progress timer
            ResetProgressTimer();
        }

        #region Unlatch
        
        /// <summary>
        /// Starts the unlatch operation.
        /// Subscribes to events for success and failure.
        /// </summary>
        private void StartUnlatch()
        {
            IEventAggregator ea = Container.Resolve<IEventAggregator>();

            // Register to end event of the unlatch cartridge service
            ea.GetEvent<UnlatchCartridgeEndEvent>().Subscribe(OnUnlatchCartridgeEnd);
            // Register to failure event of the unlatch cartridge service
            ea.GetEvent<MaintenanceErrorEvent>().Subscribe(OnUnlatchCartridgeError);

            try
            {
                // Start the unlatch operation
                MaintenanceService.UnlatchCartridge();
            }
            catch (WelreviaUserException ex)
            {
                // Do cleanup after execution
                CleanupAfterUnlatch();

                // Need to save the error text
                GetLogger().Log(LogCategory.Exception, ex);
                SetLastErrorMessage(ex.Message);

                WorkflowStateMachine.Fire(LeakageTestTrigger.UnlatchError);
            }
            // Exception where the error is worth a stop of the instrument. A generic error message is shown in the UI
            catch (WelreviaException ex)
            {
                // Clean up when there is an WelreviaException
                CleanupAfterUnlatch();

                GetLogger().Log(LogCategory.Exception, ex);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                WorkflowStateMachine.Fire(LeakageTestTrigger.UnlatchError);
            }
            catch (Exception)
            {
                CleanupAfterUnlatch();
                throw;
            }

        }

        /// <summary>
        /// Handler called when unlatch process ends with success
        /// </summary>
        private void OnUnlatchCartridgeEnd(EmptyEventArgument empty)
        {
            // Do cleanup after execution (unsubscribe from events and reset timer)
            CleanupAfterUnlatch();

            WorkflowStateMachine.Fire(LeakageTestTrigger.UnlatchOk);
        }

        /// <summary>
        /// Called when an error occurred during unlatch
        /// </summary>
        private void OnUnlatchCartridgeError(MaintenanceErrorEventArgument args)
        {
            // Do cleanup after execution
            CleanupAfterUnlatch();

            // Need to save the error text and fire the failure trigger
            SetLastErrorMessage(args.ErrorText);
            WorkflowStateMachine.Fire(LeakageTestTrigger.UnlatchError);
        }

        /// <summary>
        /// Unsubscribe from events and reset the timer used for progress bars
        /// </summary>
        private void CleanupAfterUnlatch()
        {
            IEventAggregator ea = Container.Resolve<IEventAggregator>();

            // Unregister existing callbacks
            ea.GetEvent<UnlatchCartridgeEndEvent>().Unsubscribe(OnUnlatchCartridgeEnd);
            ea.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnUnlatchCartridgeError);

            // Reset custom progress timer
            ResetProgressTimer();
        }

        #endregion
        #endregion Actions

        #region Guard Methods

        private LeakageTestState OnStartLeakageTest()
        {
            IHardwareStatusController hardwareStatusController = Container.Resolve<IHardwareStatusController>();

            if (hardwareStatusController.GetInstrumentStatus().CartridgeLatched) // Is the cartridge Latched?
            {
                return LeakageTestState.InternalExternalN2SupplyRequest; // Go to N2 supply selection
            }
            return LeakageTestState.Latching;  // else go to latch state
        }

        /// <summary>
        /// Get the next state after the cartridge was unlatched
        /// </summary>
        /// <returns></returns>
        private LeakageTestState OnUnlatched()
        {
            if (_useInternalN2Supply)
            {
                // Internal N2 supply
                return LeakageTestState.PressureBuildupInternalN2SupplyInProgress;
            }

            // External N2 supply
            return LeakageTestState.RemoveExternalN2SupplyInputTubingRequest;
        }

        private void OnLeakageTestPartialSuccess()
        {
            if (_isUnlatchedTestInProgress)
            {
                // Both tests are done
                WorkflowStateMachine.Fire(LeakageTestTrigger.FinishTest);
            }
            else
            {
                // Indicate that the test with the unlatched cartridge is the awaited one
                _isUnlatchedTestInProgress = true;

                // Use state machine to unlatch cartridge 
                WorkflowStateMachine.Fire(LeakageTestTrigger.StartUnlatch);
            }
        }

        #endregion Guard Methods

        #endregion Private Methods

        #region Base overrides

        /// <summary>
        /// Initialize and load the state machine
        /// </summary>
        protected override void InitializeStateMachine()
        {
            // Set initial state
            WorkflowStateMachine = new StateMachine<LeakageTestState, LeakageTestTrigger>(LeakageTestState.Initial);

            #region Start state

            WorkflowStateMachine.Configure(LeakageTestState.Initial)
                .PermitDynamic(LeakageTestTrigger.StartLeakageTest, OnStartLeakageTest)
                .OnExit(() => GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.LeakageTestController_IVD_LeakageTestStarted));

            #endregion

            #region Latch/Unlatch states

            /* Latch state */
            WorkflowStateMachine.Configure(LeakageTestState.Latching)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LeakageTestState.Latching);
                    // Start the latch
                    StartLatch();
                })
                .Permit(LeakageTestTrigger.LatchOk, LeakageTestState.InternalExternalN2SupplyRequest)
                .Permit(LeakageTestTrigger.LatchError, LeakageTestState.Error);

            /* Unlatch state */
            WorkflowStateMachine.Configure(LeakageTestState.Unlatching)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LeakageTestState.Unlatching);
                    // Start the unlatch
                    StartUnlatch();
                })
                .PermitDynamic(LeakageTestTrigger.UnlatchOk, OnUnlatched)
                .Permit(LeakageTestTrigger.UnlatchError, LeakageTestState.Error);

            #endregion

            #region N2 supply selection

            WorkflowStateMachine.Configure(LeakageTestState.InternalExternalN2SupplyRequest)
                .Permit(LeakageTestTrigger.CancelLeakageTest, LeakageTestState.Cancel)
                .PermitDynamic(LeakageTestTrigger.InternalN2SupplyUsed, () =>
                {
                    _useInternalN2Supply = true;
                    return LeakageTestState.PressureBuildupInternalN2SupplyInProgress;
                })
                .PermitDynamic(LeakageTestTrigger.ExternalN2SupplyUsed, () =>
                {
                    _useInternalN2Supply = false;
                    return LeakageTestState.RemoveExternalN2SupplyInputTubingRequest;
                })
                .OnEntry(() =>
                {
                    AddToCurrentPath(LeakageTestState.InternalExternalN2SupplyRequest);
                    GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.LeakageTestController_IVD_InternalExternalN2SupplyRequest);
                });

            #endregion

            #region InternalPressureBuildUpAndCheck

            WorkflowStateMachine.Configure(LeakageTestState.PressureBuildupInternalN2SupplyInProgress)
                .Permit(LeakageTestTrigger.LeakageTestError, LeakageTestState.Error)
                .Permit(LeakageTestTrigger.CancelLeakageTest, LeakageTestState.Cancel)
                .Permit(LeakageTestTrigger.PressureBuildupInternalN2SupplyComplete, LeakageTestState.CheckPressureInternalN2SupplyInProgress)
                .OnEntry(() => AddToCurrentPath(LeakageTestState.PressureBuildupInternalN2SupplyInProgress))
                .OnEntryFrom(LeakageTestTrigger.InternalN2SupplyUsed, OnPressureBuildUpInternalN2SupplyInProgress)
                .OnEntryFrom(LeakageTestTrigger.ChangeInternalN2SupplyConfirmed, OnPressureBuildUpInternalN2SupplyInProgress)
                .OnEntryFrom(LeakageTestTrigger.UnlatchOk, OnPressureBuildUpInternalN2SupplyInProgress);

            WorkflowStateMachine.Configure(LeakageTestState.CheckPressureInternalN2SupplyInProgress)
                .Permit(LeakageTestTrigger.LeakageTestError, LeakageTestState.Error)
                .Permit(LeakageTestTrigger.PressureOkInternalN2Supply, LeakageTestState.PressureN2SupplyOk)
                .Permit(LeakageTestTrigger.PressureLowInternalN2Supply, LeakageTestState.ChangeInternalN2SupplyRequest)
                .OnEntry(() => AddToCurrentPath(LeakageTestState.CheckPressureInternalN2SupplyInProgress))
                .OnEntryFrom(LeakageTestTrigger.PressureBuildupInternalN2SupplyComplete, OnCheckPressureInternalN2SupplyInProgress);

            WorkflowStateMachine.Configure(LeakageTestState.ChangeInternalN2SupplyRequest)
                .Permit(LeakageTestTrigger.ChangeInternalN2SupplyConfirmed, LeakageTestState.PressureBuildupInternalN2SupplyInProgress)
                .Permit(LeakageTestTrigger.ChangeInternalN2SupplyCanceled, LeakageTestState.Cancel)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LeakageTestState.ChangeInternalN2SupplyRequest);
                    GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.LeakageTestController_IVD_ChangeInternalN2SupplyRequest);
                });

            #endregion

            #region ExternalPressure Check

            WorkflowStateMachine.Configure(LeakageTestState.RemoveExternalN2SupplyInputTubingRequest)
                .Permit(LeakageTestTrigger.RemoveExternalN2SupplyInputTubingConfirmed, LeakageTestState.CheckPressureExternalN2SupplyInProgress)
                .Permit(LeakageTestTrigger.RemoveExternalN2SupplyInputTubingCanceled, LeakageTestState.Cancel)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LeakageTestState.RemoveExternalN2SupplyInputTubingRequest);
                    GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.LeakageTestController_IVD_RemoveExternalN2SupplyInputTubingRequest);
                });

            WorkflowStateMachine.Configure(LeakageTestState.CheckPressureExternalN2SupplyInProgress)
                .Permit(LeakageTestTrigger.LeakageTestError, LeakageTestState.Error)
                .Permit(LeakageTestTrigger.PressureOkExternalN2Supply, LeakageTestState.PressureN2SupplyOk)
                .Permit(LeakageTestTrigger.PressureLowExternalN2Supply, LeakageTestState.InsertExternalN2SupplyInputTubingRequest)
                .OnEntry(() => AddToCurrentPath(LeakageTestState.CheckPressureExternalN2SupplyInProgress))
                .OnEntryFrom(LeakageTestTrigger.RemoveExternalN2SupplyInputTubingConfirmed, OnCheckPressureExternalN2SupplyInProgress);

            WorkflowStateMachine.Configure(LeakageTestState.InsertExternalN2SupplyInputTubingRequest)
                .Permit(LeakageTestTrigger.InsertExternalN2SupplyInputTubingConfirmed, LeakageTestState.RemoveExternalN2SupplyInputTubingRequest)
                .Permit(LeakageTestTrigger.InsertExternalN2SupplyInputTubingCanceled, LeakageTestState.Cancel)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LeakageTestState.InsertExternalN2SupplyInputTubingRequest);
                    GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.LeakageTestController_IVD_InsertExternalN2SupplyInputTubingRequest);
                });

            #endregion

            #region Pressure tests

            WorkflowStateMachine.Configure(LeakageTestState.PressureN2SupplyOk)
                .Permit(LeakageTestTrigger.StartPressureTest, LeakageTestState.PressureTest1InProgress)
                .OnEntry(() =>
                {
                    AddToCurrentPathAsInternal(LeakageTestState.PressureN2SupplyOk);
                })
                .OnEntryFrom(LeakageTestTrigger.PressureOkExternalN2Supply, OnPressureN2SupplyOk)
                .OnEntryFrom(LeakageTestTrigger.PressureOkInternalN2Supply, OnPressureN2SupplyOk);

            WorkflowStateMachine.Configure(LeakageTestState.PressureTest1InProgress)
                .Permit(LeakageTestTrigger.LeakageTestError, LeakageTestState.Error)
                .Permit(LeakageTestTrigger.PressureTestSuccess, LeakageTestState.PartialSuccess)
                .Permit(LeakageTestTrigger.PressureTestCancel, LeakageTestState.PressureTestCanceled)
                .Permit(LeakageTestTrigger.PressureTestFailed, LeakageTestState.Failure)
                .Permit(LeakageTestTrigger.StartFallbackPressureTest, LeakageTestState.PressureTest2InProgress)
                .OnEntry(() => AddToCurrentPath(LeakageTestState.PressureTest1InProgress))
                .OnEntryFrom(LeakageTestTrigger.StartPressureTest, OnPressureTest1InProgress);

            WorkflowStateMachine.Configure(LeakageTestState.PressureTest2InProgress)
                .Permit(LeakageTestTrigger.LeakageTestError, LeakageTestState.Error)
                .Permit(LeakageTestTrigger.PressureTestSuccess, LeakageTestState.PartialSuccess)
                .Permit(LeakageTestTrigger.PressureTestCancel, LeakageTestState.PressureTestCanceled)
                .Permit(LeakageTestTrigger.PressureTestFailed, LeakageTestState.Failure)
                .OnEntry(() => AddToCurrentPath(LeakageTestState.PressureTest2InProgress))
                .OnEntryFrom(LeakageTestTrigger.StartFallbackPressureTest, OnPressureTest2InProgress);

            #endregion

            #region Results

            WorkflowStateMachine.Configure(LeakageTestState.PartialSuccess)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LeakageTestState.PartialSuccess);
                    // Update value in the grid
                    HistoryPath.Last().Message = CurrentTestResult;

                    // Force next step
                    OnLeakageTestPartialSuccess();
                })
                .Permit(LeakageTestTrigger.FinishTest, LeakageTestState.CompleteSuccess)
                .Permit(LeakageTestTrigger.StartUnlatch, LeakageTestState.Unlatching);

            WorkflowStateMachine.Configure(LeakageTestState.CompleteSuccess)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LeakageTestState.CompleteSuccess);
                    GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.LeakageTestController_IVD_LeakageTestSucceeded);
                });

            WorkflowStateMachine.Configure(LeakageTestState.PressureTestCanceled)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LeakageTestState.PressureTestCanceled);
                    GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.LeakageTestController_IVD_LeakageTestCanceledDuringPressureTest);
                });

            WorkflowStateMachine.Configure(LeakageTestState.Failure)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LeakageTestState.Failure);

                    // Update value in the list
                    HistoryPath.Last().Message = LeakageRateValue; // Failure
                    GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.LeakageTestController_IVD_LeakageTestFailure);
                });

            WorkflowStateMachine.Configure(LeakageTestState.Error)
                .OnEntry(() =>
                {
                    AddToCurrentPathAsError(LeakageTestState.Error);
                    GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.LeakageTestController_IVD_LeakageTestError);
                });

            #endregion
        
            #region Finish event handling

            /* Abort state */
            WorkflowStateMachine.Configure(LeakageTestState.Cancel)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LeakageTestState.Cancel);
                    GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.LeakageTestController_InitializeStateMachine_LeakageTestCanceled);
                });

            #endregion

            #region Initialization of state machine

            // Clear path history
            HistoryPath.Clear();

            // Instantiate the Leakage Test
            InitializeResult();

            // Reset flags
            _isUnlatchedTestInProgress = false;
            _useInternalN2Supply = false;

            AddToCurrentPath(LeakageTestState.Initial);

            #endregion
        }

        private void InitializeResult()
        {
            _completeLeakageTest = new CompleteLeakageTest();
        }

        /// <summary>
        /// Return complete list of up states
        /// </summary>
        protected override IEnumerable<LeakageTestState> InitialStates
        {
            get
            {
                yield return LeakageTestState.Initial;
            }
        }

        /// <summary>
        /// Return the final states from which a workflow execution can be considered completed
        /// </summary>
        protected override IEnumerable<LeakageTestState> FinalStates
        {
            get
            {
                yield return LeakageTestState.CompleteSuccess;
                yield return LeakageTestState.Failure;
                yield return LeakageTestState.Error;
                yield return LeakageTestState.Cancel;
                yield return LeakageTestState.PressureTestCanceled;
            }
        }
        /// <summary>
        /// Behavior when the workflow is restarted
        /// </summary>
        protected override void OnRestartWorkflow()
        {
            // Remove the Callbacks events
            UnregisterEventCallbacksPressureBuildUpInternalN2SupplyInProgress();
            UnregisterEventCallbacksPressureTestInProgress();
        }

        #endregion Base overrides
    }
}

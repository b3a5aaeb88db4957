using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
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

                GetLogger().Log(LogCategory.EventOneProgramError, ex);
                SetLastErrorMessage(ex.Message);
                WorkflowStateMachine.Fire(LeakageTestTrigger.ExceptionOccured);
            }
            catch (WelreviaException ex)
            {
                // Unregister there are some event callbacks to avoid error (App is in Loading state, services are stopped and t event cannot be 
                // fired
                UnregisterEventCallbacksPressureBuildUpInternalN2SupplyInProgress();

                GetLogger().Log(LogCategory.EventOneProgramError, ex);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                WorkflowStateMachine.Fire(LeakageTestTrigger.ExceptionOccured);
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
        /// Triggers LeakageTestTrigger.PressureBuildUpEnded
        /// </summary>
        private void OnPressureBuildUpInternalEndEvent(EmptyEventArgument args)
        {
            // Unregister existing callbacks (no need to test state)
            UnregisterEventCallbacksPressureBuildUpInternalN2SupplyInProgress();

            // Change state to "Check pressure"
            WorkflowStateMachine.Fire(LeakageTestTrigger.PressureBuildUpEnded);
        }

        /// <summary>
        /// Custom abort handler triggered when an event is fired to abort
        /// </summary>
        private void OnPressureBuildUpInternalAbortEvent(EmptyEventArgument args)
        {
            // Unregister existing callbacks (no need to test state)
            UnregisterEventCallbacksPressureBuildUpInternalN2SupplyInProgress();

            // Abort the leakage test
            WorkflowStateMachine.Fire(LeakageTestTrigger.IvDDepressurizationRequested);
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
            WorkflowStateMachine.Fire(LeakageTestTrigger.ExceptionOccured);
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
                    WorkflowStateMachine.Fire(LeakageTestTrigger.PressureCheckPassed);
                else
                    WorkflowStateMachine.Fire(LeakageTestTrigger.PressureCheckFailed);
            }
            // Exception where the error is worth a stop of the process but the instrument remains functional
            // example: communication error
            catch (WelreviaUserException ex)
            {
                GetLogger().Log(LogCategory.EventOneProgramError, ex);
                SetLastErrorMessage(ex.Message);
                WorkflowStateMachine.Fire(LeakageTestTrigger.ExceptionOccured);
            }
            // Exception where the error is worth a stop of the instrument. A generic error message is shown in the UI
            catch (WelreviaException ex)
            {
                GetLogger().Log(LogCategory.EventOneProgramError, ex);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                WorkflowStateMachine.Fire(LeakageTestTrigger.ExceptionOccured);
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
                    WorkflowStateMachine.Fire(LeakageTestTrigger.ExternalPressureCheckPassed);
                else
                    WorkflowStateMachine.Fire(LeakageTestTrigger.ExternalPressureCheckFailed);
            }
            // Exception where the error is worth a stop of the process but the instrument remains functional
            // example: communication error
            catch (WelreviaUserException ex)
            {
                GetLogger().Log(LogCategory.EventOneProgramError, ex);
                SetLastErrorMessage(ex.Message);
                WorkflowStateMachine.Fire(LeakageTestTrigger.ExceptionOccured);
            }
            // Exception where the error is worth a stop of the instrument. A generic error message is shown in the UI
            catch (WelreviaException ex)
            {
                GetLogger().Log(LogCategory.EventOneProgramError, ex);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                WorkflowStateMachine.Fire(LeakageTestTrigger.ExceptionOccured);
            }
        }

        /// <summary>
        /// Fires the trigger to move to "PressureTest1InProgress"
        /// </summary>
        private void OnPressureN2SupplyOk()
        {
            WorkflowStateMachine.Fire(LeakageTestTrigger.PressureTest1Started);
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

                GetLogger().Log(LogCategory.EventOneProgramError, ex);
                SetLastErrorMessage(ex.Message);
                WorkflowStateMachine.Fire(LeakageTestTrigger.ExceptionOccured);
            }
            catch (WelreviaException ex)
            {
                // Unregister there are some event callbacks to avoid error (App is in Loading state, services are stopped and t event cannot be 
                // fired
                UnregisterEventCallbacksPressureTestInProgress();

                GetLogger().Log(LogCategory.EventOneProgramError, ex);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                WorkflowStateMachine.Fire(LeakageTestTrigger.ExceptionOccured);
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
            WorkflowStateMachine.Fire(LeakageTestTrigger.TestResultReady);
        }

        private void OnPressureFallbackTestStartEvent(PressureFallbackTestStartEventArgument args)
        {
            IEventAggregator ea = Container.Resolve<IEventAggregator>();

            ea.GetEvent<PressureFallbackTestStartEvent>().Unsubscribe(OnPressureFallbackTestStartEvent);

            // Update Estimated duration
            EstimatedPressureTest2Duration = args.EstimatedDuration;

            // Start pressure switch new step 
            WorkflowStateMachine.Fire(LeakageTestTrigger.PressureFallbackTestStarted);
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
            WorkflowStateMachine.Fire(LeakageTestTrigger.TestResultFailure);
        }

        /// <summary>
        /// Custom handler called when user wants to cancel the pressure test
        /// </summary>
        private void OnPressureTestInProgressCancel(EmptyEventArgument args)
        {
            // Unregister existing callbacks
            UnregisterEventCallbacksPressureTestInProgress();

            // Cancel the pressure test
            WorkflowStateMachine.Fire(LeakageTestTrigger.PlungerDepressurizationRequested);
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
            WorkflowStateMachine.Fire(LeakageTestTrigger.ExceptionOccured);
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

                GetLogger().Log(LogCategory.EventOneProgramError, ex);
                SetLastErrorMessage(ex.Message);
                WorkflowStateMachine.Fire(LeakageTestTrigger.LatchingFailed);
            }
            // Exception where the error is worth a stop of the instrument. A generic error message is shown in the UI
            catch (WelreviaException ex)
            {
                // Clean up when there is an WelreviaException
                CleanupAfterLatch();

                GetLogger().Log(LogCategory.EventOneProgramError, ex);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                WorkflowStateMachine.Fire(LeakageTestTrigger.LatchingFailed);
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

            WorkflowStateMachine.Fire(LeakageTestTrigger.CartridgeLatched);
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
            WorkflowStateMachine.Fire(LeakageTestTrigger.LatchingFailed);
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
                GetLogger().Log(LogCategory.EventOneProgramError, ex);
                SetLastErrorMessage(ex.Message);

                WorkflowStateMachine.Fire(LeakageTestTrigger.UnlatchingFailed);
            }
            // Exception where the error is worth a stop of the instrument. A generic error message is shown in the UI
            catch (WelreviaException ex)
            {
                // Clean up when there is an WelreviaException
                CleanupAfterUnlatch();

                GetLogger().Log(LogCategory.EventOneProgramError, ex);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                WorkflowStateMachine.Fire(LeakageTestTrigger.UnlatchingFailed);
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

            WorkflowStateMachine.Fire(LeakageTestTrigger.CartridgeUnlatched);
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
            WorkflowStateMachine.Fire(LeakageTestTrigger.UnlatchingFailed);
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
            return LeakageTestState.IvDLatchState;  // else go to latch state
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
                return LeakageTestState.PressureBuildUpInternalN2SupplyInProgress;
            }

            // External N2 supply
            return LeakageTestState.RemoveExternalN2SupplyInputTubingRequest;
        }

        private void OnLeakageTestPartialSuccess()
        {
            if (_isUnlatchedTestInProgress)
            {
                // Both tests are done
                WorkflowStateMachine.Fire(LeakageTestTrigger.EvResult);
            }
            else
            {
                // Indicate that the test with the unlatched cartridge is the awaited one
                _isUnlatchedTestInProgress = true;

                // Use state machine to unlatch cartridge 
                WorkflowStateMachine.Fire(LeakageTestTrigger.MustUnlatch);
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
            WorkflowStateMachine = new StateMachine<LeakageTestState, LeakageTestTrigger>(LeakageTestState.Start);

            #region Start state

            WorkflowStateMachine.Configure(LeakageTestState.Start)
                .PermitDynamic(LeakageTestTrigger.StartLeakageTest, OnStartLeakageTest)
                .OnExit(() => GetLogger().Log(LogLevel.Information, LogCategory.EventOneProgramInformation, LogMessages.LeakageTestController_IVD_LeakageTestStarted));

            #endregion

            #region Latch/Unlatch states

            /* Latch state */
            WorkflowStateMachine.Configure(LeakageTestState.IvDLatchState)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LeakageTestState.IvDLatchState);
                    // Start the latch
                    StartLatch();
                })
                .Permit(LeakageTestTrigger.CartridgeLatched, LeakageTestState.InternalExternalN2SupplyRequest)
                .Permit(LeakageTestTrigger.LatchingFailed, LeakageTestState.EvSystemError);

            /* Unlatch state */
            WorkflowStateMachine.Configure(LeakageTestState.IvDUnlatchState)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LeakageTestState.IvDUnlatchState);
                    // Start the unlatch
                    StartUnlatch();
                })
                .PermitDynamic(LeakageTestTrigger.CartridgeUnlatched, OnUnlatched)
                .Permit(LeakageTestTrigger.UnlatchingFailed, LeakageTestState.EvSystemError);

            #endregion

            #region N2 supply selection

            WorkflowStateMachine.Configure(LeakageTestState.InternalExternalN2SupplyRequest)
                .Permit(LeakageTestTrigger.IvDDepressurizationRequested, LeakageTestState.LeakageTestAbortion)
                .PermitDynamic(LeakageTestTrigger.InternalN2SupplySelected, () =>
                {
                    _useInternalN2Supply = true;
                    return LeakageTestState.PressureBuildUpInternalN2SupplyInProgress;
                })
                .PermitDynamic(LeakageTestTrigger.ExternalN2SupplySelected, () =>
                {
                    _useInternalN2Supply = false;
                    return LeakageTestState.RemoveExternalN2SupplyInputTubingRequest;
                })
                .OnEntry(() =>
                {
                    AddToCurrentPath(LeakageTestState.InternalExternalN2SupplyRequest);
                    GetLogger().Log(LogLevel.Information, LogCategory.EventOneProgramInformation, LogMessages.LeakageTestController_IVD_InternalExternalN2SupplyRequest);
                });

            #endregion

            #region InternalPressureBuildUpAndCheck

            WorkflowStateMachine.Configure(LeakageTestState.PressureBuildUpInternalN2SupplyInProgress)
                .Permit(LeakageTestTrigger.ExceptionOccured, LeakageTestState.EvSystemError)
                .Permit(LeakageTestTrigger.IvDDepressurizationRequested, LeakageTestState.LeakageTestAbortion)
                .Permit(LeakageTestTrigger.PressureBuildUpEnded, LeakageTestState.CheckPressureInternalN2SupplyInProgress)
                .OnEntry(() => AddToCurrentPath(LeakageTestState.PressureBuildUpInternalN2SupplyInProgress))
                .OnEntryFrom(LeakageTestTrigger.InternalN2SupplySelected, OnPressureBuildUpInternalN2SupplyInProgress)
                .OnEntryFrom(LeakageTestTrigger.IvDStateConnectionSupplyChanged, OnPressureBuildUpInternalN2SupplyInProgress)
                .OnEntryFrom(LeakageTestTrigger.CartridgeUnlatched, OnPressureBuildUpInternalN2SupplyInProgress);

            WorkflowStateMachine.Configure(LeakageTestState.CheckPressureInternalN2SupplyInProgress)
                .Permit(LeakageTestTrigger.ExceptionOccured, LeakageTestState.EvSystemError)
                .Permit(LeakageTestTrigger.PressureCheckPassed, LeakageTestState.DisplayCheckPressureInternalN2SupplyOk)
                .Permit(LeakageTestTrigger.PressureCheckFailed, LeakageTestState.CheckPressureInternalN2SupplyFailure)
                .OnEntry(() => AddToCurrentPath(LeakageTestState.CheckPressureInternalN2SupplyInProgress))
                .OnEntryFrom(LeakageTestTrigger.PressureBuildUpEnded, OnCheckPressureInternalN2SupplyInProgress);

            WorkflowStateMachine.Configure(LeakageTestState.CheckPressureInternalN2SupplyFailure)
                .Permit(LeakageTestTrigger.IvDStateConnectionSupplyChanged, LeakageTestState.PressureBuildUpInternalN2SupplyInProgress)
                .Permit(LeakageTestTrigger.OperatorApprovalReceived, LeakageTestState.LeakageTestAbortion)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LeakageTestState.CheckPressureInternalN2SupplyFailure);
                    GetLogger().Log(LogLevel.Information, LogCategory.EventOneProgramInformation, LogMessages.LeakageTestController_IVD_ChangeInternalN2SupplyRequest);
                });

            #endregion

            #region ExternalPressure Check

            WorkflowStateMachine.Configure(LeakageTestState.RemoveExternalN2SupplyInputTubingRequest)
                .Permit(LeakageTestTrigger.ExternalN2SupplyInputTubingRemoved, LeakageTestState.CheckPressureExternalN2SupplyInProgress)
                .Permit(LeakageTestTrigger.RemoveExternalN2SupplyInputTubingCanceled, LeakageTestState.LeakageTestAbortion)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LeakageTestState.RemoveExternalN2SupplyInputTubingRequest);
                    GetLogger().Log(LogLevel.Information, LogCategory.EventOneProgramInformation, LogMessages.LeakageTestController_IVD_RemoveExternalN2SupplyInputTubingRequest);
                });

            WorkflowStateMachine.Configure(LeakageTestState.CheckPressureExternalN2SupplyInProgress)
                .Permit(LeakageTestTrigger.ExceptionOccured, LeakageTestState.EvSystemError)
                .Permit(LeakageTestTrigger.ExternalPressureCheckPassed, LeakageTestState.DisplayCheckPressureInternalN2SupplyOk)
                .Permit(LeakageTestTrigger.ExternalPressureCheckFailed, LeakageTestState.InsertExternalN2SupplyInputTubingRequest)
                .OnEntry(() => AddToCurrentPath(LeakageTestState.CheckPressureExternalN2SupplyInProgress))
                .OnEntryFrom(LeakageTestTrigger.ExternalN2SupplyInputTubingRemoved, OnCheckPressureExternalN2SupplyInProgress);

            WorkflowStateMachine.Configure(LeakageTestState.InsertExternalN2SupplyInputTubingRequest)
                .Permit(LeakageTestTrigger.ExternalN2SupplyInputTubingInserted, LeakageTestState.RemoveExternalN2SupplyInputTubingRequest)
                .Permit(LeakageTestTrigger.InsertExternalN2SupplyInputTubingCanceled, LeakageTestState.LeakageTestAbortion)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LeakageTestState.InsertExternalN2SupplyInputTubingRequest);
                    GetLogger().Log(LogLevel.Information, LogCategory.EventOneProgramInformation, LogMessages.LeakageTestController_IVD_InsertExternalN2SupplyInputTubingRequest);
                });

            #endregion

            #region Pressure tests

            WorkflowStateMachine.Configure(LeakageTestState.DisplayCheckPressureInternalN2SupplyOk)
                .Permit(LeakageTestTrigger.PressureTest1Started, LeakageTestState.PressureTest1InProgress)
                .OnEntry(() =>
                {
                    AddToCurrentPathAsInternal(LeakageTestState.DisplayCheckPressureInternalN2SupplyOk);
                })
                .OnEntryFrom(LeakageTestTrigger.ExternalPressureCheckPassed, OnPressureN2SupplyOk)
                .OnEntryFrom(LeakageTestTrigger.PressureCheckPassed, OnPressureN2SupplyOk);

            WorkflowStateMachine.Configure(LeakageTestState.PressureTest1InProgress)
                .Permit(LeakageTestTrigger.ExceptionOccured, LeakageTestState.EvSystemError)
                .Permit(LeakageTestTrigger.TestResultReady, LeakageTestState.TestResultSuccess)
                .Permit(LeakageTestTrigger.PlungerDepressurizationRequested, LeakageTestState.TestResultCanceled)
                .Permit(LeakageTestTrigger.TestResultFailure, LeakageTestState.TestResultFailure)
                .Permit(LeakageTestTrigger.PressureFallbackTestStarted, LeakageTestState.PressureTest2InProgress)
                .OnEntry(() => AddToCurrentPath(LeakageTestState.PressureTest1InProgress))
                .OnEntryFrom(LeakageTestTrigger.PressureTest1Started, OnPressureTest1InProgress);

            WorkflowStateMachine.Configure(LeakageTestState.PressureTest2InProgress)
                .Permit(LeakageTestTrigger.ExceptionOccured, LeakageTestState.EvSystemError)
                .Permit(LeakageTestTrigger.TestResultReady, LeakageTestState.TestResultSuccess)
                .Permit(LeakageTestTrigger.PlungerDepressurizationRequested, LeakageTestState.TestResultCanceled)
                .Permit(LeakageTestTrigger.TestResultFailure, LeakageTestState.TestResultFailure)
                .OnEntry(() => AddToCurrentPath(LeakageTestState.PressureTest2InProgress))
                .OnEntryFrom(LeakageTestTrigger.PressureFallbackTestStarted, OnPressureTest2InProgress);

            #endregion

            #region Results

            WorkflowStateMachine.Configure(LeakageTestState.TestResultSuccess)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LeakageTestState.TestResultSuccess);
                    // Update value in the grid
                    HistoryPath.Last().Message = CurrentTestResult;

                    // Force next step
                    OnLeakageTestPartialSuccess();
                })
                .Permit(LeakageTestTrigger.EvResult, LeakageTestState.LeakageTestPartialSuccess)
                .Permit(LeakageTestTrigger.MustUnlatch, LeakageTestState.IvDUnlatchState);

            WorkflowStateMachine.Configure(LeakageTestState.LeakageTestPartialSuccess)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LeakageTestState.LeakageTestPartialSuccess);
                    GetLogger().Log(LogLevel.Information, LogCategory.EventOneProgramInformation, LogMessages.LeakageTestController_IVD_LeakageTestSucceeded);
                });

            WorkflowStateMachine.Configure(LeakageTestState.TestResultCanceled)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LeakageTestState.TestResultCanceled);
                    GetLogger().Log(LogLevel.Information, LogCategory.EventOneProgramInformation, LogMessages.LeakageTestController_IVD_LeakageTestCanceledDuringPressureTest);
                });

            WorkflowStateMachine.Configure(LeakageTestState.TestResultFailure)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LeakageTestState.TestResultFailure);

                    // Update value in the list
                    HistoryPath.Last().Message = LeakageRateValue; // Failure
                    GetLogger().Log(LogLevel.Information, LogCategory.EventOneProgramInformation, LogMessages.LeakageTestController_IVD_LeakageTestFailure);
                });

            WorkflowStateMachine.Configure(LeakageTestState.EvSystemError)
                .OnEntry(() =>
                {
                    AddToCurrentPathAsError(LeakageTestState.EvSystemError);
                    GetLogger().Log(LogLevel.Information, LogCategory.EventOneProgramInformation, LogMessages.LeakageTestController_IVD_LeakageTestError);
                });

            #endregion
        
            #region Finish event handling

            /* Abort state */
            WorkflowStateMachine.Configure(LeakageTestState.LeakageTestAbortion)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LeakageTestState.LeakageTestAbortion);
                    GetLogger().Log(LogLevel.Information, LogCategory.EventOneProgramInformation, LogMessages.LeakageTestController_InitializeStateMachine_LeakageTestCanceled);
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

            AddToCurrentPath(LeakageTestState.Start);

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
                yield return LeakageTestState.Start;
            }
        }

        /// <summary>
        /// Return the final states from which a workflow execution can be considered completed
        /// </summary>
        protected override IEnumerable<LeakageTestState> FinalStates
        {
            get
            {
                yield return LeakageTestState.LeakageTestPartialSuccess;
                yield return LeakageTestState.TestResultFailure;
                yield return LeakageTestState.EvSystemError;
                yield return LeakageTestState.LeakageTestAbortion;
                yield return LeakageTestState.TestResultCanceled;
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

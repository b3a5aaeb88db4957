/*
 * Runs the filter check as a Stateless state machine. The machine takes a cartridge through
 * unlatch, latch and purge steps and through operator confirmations, and ends in one of five final
 * states. Dynamic triggers read the hardware status controller, or the answers stored in the
 * FilterCheck result, to choose the next state. Entry actions for the hardware states start a
 * maintenance service call and subscribe to its end, error or abort events. Each handler then
 * unsubscribes, resets the progress timer and fires the next trigger, so every hardware step
 * finishes asynchronously. A new result object is created each time Initial is entered, and it is
 * marked OK only on Success.
 */
namespace Welrevia.Instrument.SystemCheckWorkflows
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Unity;
    using Microsoft.Practices.Unity.InterceptionExtension;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Events.Maintenance;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.ObjectModel.Models.SystemCheck;
    using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;
    using Welrevia.Utility;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Logging;
    using Stateless;

    using Resources;

    /// <summary>
    /// Filter check workflow controller
    /// </summary>
    public sealed class FilterCheckController : WorkflowControllerBase<FilterCheckState, FilterCheckTrigger>, IFilterCheckController
    {
        #region [Private-Fields]

        /// <summary>
        /// The service of the Composite Application Library that provides publish/subscribe
        /// mechanism based on the Observer design pattern
        /// </summary>
        private IEventAggregator _eventAggregator;

        /// <summary>
        /// The hardware status controller instance. This controller provides statuses for all the
        /// hardware components like motors, scanner, cartridge, etc.
        /// </summary>
        private IHardwareStatusController _hardwareStatusController;

        /// <summary>
        /// The maintenance service is used by the workflow controller to perform purge, latch
        /// and unlatch tasks
        /// </summary>
        private IMaintenanceService _maintenanceService;

        /// <summary>
        /// Outcome of the current run. InitializeResult replaces it at construction and on every
        /// entry into Initial. The confirmation handlers and the final-state entry actions then
        /// fill it in.
        /// </summary>
        private FilterCheck _result;
        #endregion

        #region [Constructors]

        public FilterCheckController(IUnityContainer container)
            : base(container)
        {
            // Builds the state machine here so that WorkflowStateMachine, the history path and the
            // result are ready before any trigger is fired.
            InitializeStateMachine();
        }

        #endregion

        #region [Private-Properties]

        /// <summary>
        /// Gets the event aggregator.
        /// </summary>
        /// <value>The event aggregator.</value>
        private IEventAggregator EventAggregator
        {
            // Resolved from the container on first use and then cached, so later calls reuse the
            // same instance.
            get { return _eventAggregator ?? (_eventAggregator = Container.Resolve<IEventAggregator>()); }
        }

        /// <summary>
        /// Gets the hardware status controller.
        /// </summary>
        /// <value>The hardware status controller.</value>
        private IHardwareStatusController HardwareStatusController
        {
            get
            {
                // Resolved lazily and cached, like the event aggregator.
                return _hardwareStatusController
                    ?? (_hardwareStatusController = Container.Resolve<IHardwareStatusController>());
            }
        }

        /// <summary>
        /// Gets the maintenance service.
        /// </summary>
        /// <value>The maintenance service.</value>
        private IMaintenanceService MaintenanceService
        {
            // Resolved lazily and cached; the latch, unlatch and purge steps all go through this
            // instance.
            get { return _maintenanceService ?? (_maintenanceService = Container.Resolve<IMaintenanceService>()); }
        }

        #endregion

        /// <summary>
        /// Gets the result of service check.
        /// </summary>
        public FilterCheck Result
        {
            // The Unity interception Tag attribute marks this getter with "ServiceCall", so
            // interception policies that match on that tag can apply to it. The getter returns the
            // live object, so later workflow steps still change what a caller already holds.
            [Tag("ServiceCall")]
            get { return _result; }
        }

        #region Cartridge Purge

        /// <summary>
        /// Starts the purge and returns at once; the outcome arrives later through one of three
        /// events. The subscriptions are made before OpenPurgeValve is called, so an event raised
        /// during that call is not missed.
        /// </summary>
        private void StartCartridgePurge()
        {
            EventAggregator.GetEvent<OpenPurgeValveEndEvent>().Subscribe(OnPurgeEndEvent);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Subscribe(OnPurgeError);
            EventAggregator.GetEvent<AbortExecutionEndEvent>().Subscribe(OnPurgeAborted);

            try
            {
                // The returned timeout drives the progress timer, which keeps running until
                // CleanupAfterPurge resets it.
                int timeout = MaintenanceService.OpenPurgeValve();
                InitializeProgressTimer(timeout, true);
            }
            catch (WelreviaUserException ex)
            {
                // The user exception's own message becomes the last error. Cleanup runs first so
                // the handlers do not outlive the failed call, and then FilterCheckError takes
                // Purging to Error.
                CleanupAfterPurge();
                GetLogger().Log(LogCategory.Exception, ex);
                SetLastErrorMessage(ex.Message);
                WorkflowStateMachine.Fire(FilterCheckTrigger.FilterCheckError);
            }
            catch (WelreviaException ex)
            {
                // Other Welrevia exceptions are logged, but the user sees only the generic system
                // check message.
                CleanupAfterPurge();
                GetLogger().Log(LogCategory.Exception, ex);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                WorkflowStateMachine.Fire(FilterCheckTrigger.FilterCheckError);
            }
            catch (Exception)
            {
                // Any other exception causes no state change: the subscriptions are removed and
                // the exception propagates out of the Purging entry action to whoever fired the
                // trigger.
                CleanupAfterPurge();
                throw;
            }
        }

        /// <summary>
        /// Each handler cleans up before firing, because firing enters the next state, and that
        /// state's entry action may subscribe its own handlers to MaintenanceErrorEvent. Leaving
        /// the purge handlers in place would let a later error reach them too.
        /// </summary>
        private void OnPurgeEndEvent(EmptyEventArgument empty)
        {
            CleanupAfterPurge();
            WorkflowStateMachine.Fire(FilterCheckTrigger.PurgeOk);
        }

        /// <summary>
        /// Keeps the maintenance error text as the last error; PurgeError leads to Error.
        /// </summary>
        private void OnPurgeError(MaintenanceErrorEventArgument args)
        {
            CleanupAfterPurge();
            SetLastErrorMessage(args.ErrorText);
            WorkflowStateMachine.Fire(FilterCheckTrigger.PurgeError);
        }

        /// <summary>
        /// An abort ends the purge as a cancellation, which Purging maps to Cancel rather than
        /// Error.
        /// </summary>
        private void OnPurgeAborted(EmptyEventArgument args)
        {
            CleanupAfterPurge();
            WorkflowStateMachine.Fire(FilterCheckTrigger.FilterCheckCancel);
        }

        /// <summary>
        /// Undoes every subscription made in StartCartridgePurge. In the event aggregator,
        /// unsubscribing a handler that is not registered has no effect. That lets this method run
        /// from OnRestartWorkflow whether or not a purge was ever started.
        /// </summary>
        private void CleanupAfterPurge()
        {
            EventAggregator.GetEvent<OpenPurgeValveEndEvent>().Unsubscribe(OnPurgeEndEvent);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnPurgeError);
            EventAggregator.GetEvent<AbortExecutionEndEvent>().Unsubscribe(OnPurgeAborted);
            ResetProgressTimer();
        }

        #endregion

        #region Latch
        /// <summary>
        /// Follows the same pattern as the purge, but no timeout is returned; the result of
        /// LatchCartridge comes back through LatchCartridgeEndEvent or MaintenanceErrorEvent. Both
        /// exception branches and the error event fire LatchError, so Latching goes to Error in
        /// every failure case and only the stored message differs.
        /// </summary>
        private void StartLatch()
        {
            EventAggregator.GetEvent<LatchCartridgeEndEvent>().Subscribe(OnLatchCartridgeEnd);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Subscribe(OnLatchCartridgeError);
            try
            {
                MaintenanceService.LatchCartridge();
            }
            catch (WelreviaUserException ex)
            {
                CleanupAfterLatch();
                GetLogger().Log(LogCategory.Exception, ex);
                SetLastErrorMessage(ex.Message);
                WorkflowStateMachine.Fire(FilterCheckTrigger.LatchError);
            }
            catch (WelreviaException ex)
            {
                CleanupAfterLatch();
                GetLogger().Log(LogCategory.Exception, ex);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                WorkflowStateMachine.Fire(FilterCheckTrigger.LatchError);
            }
            catch (Exception)
            {
                // Rethrown after cleanup, as in the purge.
                CleanupAfterLatch();
                throw;
            }
        }

        /// <summary>
        /// LatchOk moves Latching to GoingToStartPurgeInformation, where the workflow waits for
        /// StartPurge.
        /// </summary>
        private void OnLatchCartridgeEnd(EmptyEventArgument empty)
        {
            CleanupAfterLatch();
            WorkflowStateMachine.Fire(FilterCheckTrigger.LatchOk);
        }

        private void OnLatchCartridgeError(MaintenanceErrorEventArgument args)
        {
            CleanupAfterLatch();
            SetLastErrorMessage(args.ErrorText);
            WorkflowStateMachine.Fire(FilterCheckTrigger.LatchError);
        }

        /// <summary>
        /// Removes both latch handlers. OnRestartWorkflow also calls this.
        /// </summary>
        private void CleanupAfterLatch()
        {
            EventAggregator.GetEvent<LatchCartridgeEndEvent>().Unsubscribe(OnLatchCartridgeEnd);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnLatchCartridgeError);
            ResetProgressTimer();
        }
        #endregion

        #region Unlatch
        /// <summary>
        /// Used by both InitialUnlatching and Unlatching, and both map UnlatchError to Error.
        /// UnlatchOk goes through OnUnlatchCartridge only from InitialUnlatching; from Unlatching
        /// it leads straight to RemoveTissueRequest.
        /// </summary>
        private void StartUnlatch()
        {
            EventAggregator.GetEvent<UnlatchCartridgeEndEvent>().Subscribe(OnUnlatchCartridgeEnd);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Subscribe(OnUnlatchCartridgeError);

            try
            {
                MaintenanceService.UnlatchCartridge();
            }
            catch (WelreviaUserException ex)
            {
                CleanupAfterUnlatch();
                GetLogger().Log(LogCategory.Exception, ex);
                SetLastErrorMessage(ex.Message);
                WorkflowStateMachine.Fire(FilterCheckTrigger.UnlatchError);
            }
            catch (WelreviaException ex)
            {
                CleanupAfterUnlatch();
                GetLogger().Log(LogCategory.Exception, ex);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                WorkflowStateMachine.Fire(FilterCheckTrigger.UnlatchError);
            }
            catch (Exception)
            {
                CleanupAfterUnlatch();
                throw;
            }
        }

        private void OnUnlatchCartridgeEnd(EmptyEventArgument empty)
        {
            CleanupAfterUnlatch();
            WorkflowStateMachine.Fire(FilterCheckTrigger.UnlatchOk);
        }

        private void OnUnlatchCartridgeError(MaintenanceErrorEventArgument args)
        {
            CleanupAfterUnlatch();
            SetLastErrorMessage(args.ErrorText);
            WorkflowStateMachine.Fire(FilterCheckTrigger.UnlatchError);
        }

        private void CleanupAfterUnlatch()
        {
            EventAggregator.GetEvent<UnlatchCartridgeEndEvent>().Unsubscribe(OnUnlatchCartridgeEnd);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnUnlatchCartridgeError);
            ResetProgressTimer();
        }
        #endregion

        /// <summary>
        /// Drops any handlers left by an interrupted latch, unlatch or purge, so a restarted run
        /// does not receive events meant for the previous one. Each cleanup also resets the
        /// progress timer.
        /// </summary>
        protected override void OnRestartWorkflow()
        {
            CleanupAfterLatch();
            CleanupAfterUnlatch();
            CleanupAfterPurge();
        }

        #region [FilterCheckController events]

        /// <summary>
        /// Chooses the first state from the hardware status. A latched cartridge is unlatched
        /// first, whether or not it reads as inserted. An inserted but unlatched cartridge must be
        /// removed. With no cartridge and nothing latched, the run goes to the tissue request. Only
        /// Welrevia exceptions become the Error state; any other exception propagates to the caller
        /// of Fire.
        /// </summary>
        private FilterCheckState OnStartFilterCheck()
        {
            try
            {
                if (HardwareStatusController.IsCartridgeInserted())
                {
                    if (HardwareStatusController.GetInstrumentStatus().CartridgeLatched)
                    {
                        return FilterCheckState.InitialUnlatching;
                    }

                    return FilterCheckState.RemoveCartridgeRequest;
                }
                else
                {
                    if (HardwareStatusController.GetInstrumentStatus().CartridgeLatched)
                    {
                        return FilterCheckState.InitialUnlatching;
                    }
                    else
                    {
                        return FilterCheckState.InsertTissueRequest;
                    }
                }
            }
            catch (WelreviaException ex)
            {
                GetLogger().Log(LogCategory.Exception, ex);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                return FilterCheckState.Error;
            }
        }

        /// <summary>
        /// Reached only after Unlatching. Unlatching follows either HeardNoise, which sets
        /// LeakageNoiseHeard to true, or FilterCloggedInformation after NoNoise, which sets it to
        /// false. A heard purge noise therefore continues to the gel question, while no noise ends
        /// in Failure.
        /// </summary>
        private FilterCheckState OnRemoveTissue()
        {
            if (Result.LeakageNoiseHeard)
            {
                return FilterCheckState.GelInTissueConfirmation;
            }
            else
            {
                return FilterCheckState.Failure;
            }
        }

        /// <summary>
        /// Checks the hardware again after the operator reports that the cartridge is out. If it
        /// still reads as inserted, the run ends in FailureCartridgeNotRemoved; otherwise it
        /// continues to the tissue request.
        /// </summary>
        private FilterCheckState OnRemoveCartridge()
        {
            try
            {
                if (HardwareStatusController.IsCartridgeInserted())
                {
                    return FilterCheckState.FailureCartridgeNotRemoved;
                }
                else
                {
                    return FilterCheckState.InsertTissueRequest;
                }
            }
            catch (WelreviaException ex)
            {
                GetLogger().Log(LogCategory.Exception, ex);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                return FilterCheckState.Error;
            }
        }

        /// <summary>
        /// Records the answer that OnRemoveTissue reads later. When the noise was heard, the
        /// cartridge is unlatched directly.
        /// </summary>
        private FilterCheckState OnHeardNoiseDuringPurge()
        {
            Result.LeakageNoiseHeard = true;
            return FilterCheckState.Unlatching;
        }

        /// <summary>
        /// No noise routes through FilterCloggedInformation before Unlatching, and the stored false
        /// later sends OnRemoveTissue to Failure.
        /// </summary>
        private FilterCheckState OnHeardNoNoiseDuringPurge()
        {
            Result.LeakageNoiseHeard = false;
            return FilterCheckState.FilterCloggedInformation;
        }

        /// <summary>
        /// This is the only path that reaches Success: noise heard during the purge and no gel
        /// found in the tissue.
        /// </summary>
        private FilterCheckState OnNoGelInTissue()
        {
            Result.GelInTissue = false;
            return FilterCheckState.Success;
        }

        /// <summary>
        /// Gel on the tissue leads to an information state whose only trigger, FilterCheckFailure,
        /// goes to Failure.
        /// </summary>
        private FilterCheckState OnGelInTissue()
        {
            Result.GelInTissue = true;
            return FilterCheckState.FilterCloggedGelOnTissueInformation;
        }

        /// <summary>
        /// Used only after the initial unlatch at start. If the cartridge still reads as inserted,
        /// the operator must remove it; otherwise the run goes straight to the tissue request.
        /// </summary>
        private FilterCheckState OnUnlatchCartridge()
        {
            try
            {
                if (HardwareStatusController.IsCartridgeInserted())
                {
                    return FilterCheckState.RemoveCartridgeRequest;
                }
                else
                {
                    return FilterCheckState.InsertTissueRequest;
                }
            }
            catch (WelreviaException ex)
            {
                GetLogger().Log(LogCategory.Exception, ex);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                return FilterCheckState.Error;
            }
        }

        #endregion

        /// <summary>
        /// Each Configure call sets the triggers allowed in one state. Permit gives a fixed target,
        /// while PermitDynamic calls a handler at fire time to choose the target. Stateless throws
        /// when a trigger is fired that the current state does not permit, so callers must fire
        /// only triggers that match the current state.
        /// </summary>
        protected override void InitializeStateMachine()
        {
            // Configure the WorkflowController|StateMachine

            WorkflowStateMachine = new StateMachine<FilterCheckState, FilterCheckTrigger>(FilterCheckState.Initial);

            // Entering Initial starts a new run: the history is cleared, a fresh result is created
            // and Initial is recorded. Leaving Initial logs that the check has started.
            WorkflowStateMachine.Configure(FilterCheckState.Initial)
                .PermitDynamic(FilterCheckTrigger.StartFilterCheck, OnStartFilterCheck)
                .OnEntry(() =>
                {
                    HistoryPath.Clear();
                    InitializeResult();
                    AddToCurrentPath(FilterCheckState.Initial);
                })
                .OnExit(() => GetLogger().Log(LogLevel.Verbose, LogCategory.Ivd, LogMessages
                    .FilterCheckController_IVD_FilterCheckStarted));

            WorkflowStateMachine.Configure(FilterCheckState.InitialUnlatching)
                .OnEntry(() =>
                {
                    AddToCurrentPath(FilterCheckState.InitialUnlatching);
                    StartUnlatch();
                })
                .PermitDynamic(FilterCheckTrigger.UnlatchOk, OnUnlatchCartridge)
                .Permit(
                    FilterCheckTrigger.UnlatchError,
                    FilterCheckState.Error);

            WorkflowStateMachine.Configure(FilterCheckState.RemoveCartridgeRequest)
                .OnEntry(() =>
                {
                    AddToCurrentPath(FilterCheckState.RemoveCartridgeRequest);
                    GetLogger().Log(
                        LogLevel.Verbose,
                        LogCategory.Ivd,
                        LogMessages.FilterCheckController_IVD_RemoveCartridgeRequest);
                })
                .PermitDynamic(FilterCheckTrigger.RemoveCartridge, OnRemoveCartridge)
                .Permit(
                    FilterCheckTrigger.CancelRemoveCartridge,
                    FilterCheckState.Cancel);

            WorkflowStateMachine.Configure(FilterCheckState.InsertTissueRequest)
                .OnEntry(() =>
                {
                    AddToCurrentPath(FilterCheckState.InsertTissueRequest);
                    GetLogger().Log(
                        LogLevel.Verbose,
                        LogCategory.Ivd,
                        LogMessages.FilterCheckController_IVD_InsertTissueRequest);
                })
                .Permit(
                    FilterCheckTrigger.InsertTissue,
                    FilterCheckState.Latching)
                .Permit(
                    FilterCheckTrigger.CancelInsertTissue,
                    FilterCheckState.Cancel);

            // Starts the latch on entry; the latch handlers later fire LatchOk or LatchError.
            WorkflowStateMachine.Configure(FilterCheckState.Latching)
                .OnEntry(() =>
                {
                    AddToCurrentPath(FilterCheckState.Latching);
                    StartLatch();
                })
                .Permit(FilterCheckTrigger.LatchOk, FilterCheckState.GoingToStartPurgeInformation)
                .Permit(
                    FilterCheckTrigger.LatchError,
                    FilterCheckState.Error);

            WorkflowStateMachine.Configure(FilterCheckState.GoingToStartPurgeInformation)
                .OnEntry(() => AddToCurrentPath(FilterCheckState.GoingToStartPurgeInformation))
                .Permit(FilterCheckTrigger.StartPurge, FilterCheckState.Purging);

            // The purge can end through its end event, a maintenance error, an abort, or an
            // exception thrown by OpenPurgeValve. That is why Purging accepts four triggers, and
            // both error triggers lead to Error.
            WorkflowStateMachine.Configure(FilterCheckState.Purging)
                .OnEntry(() =>
                {
                    AddToCurrentPath(FilterCheckState.Purging);
                    StartCartridgePurge();
                })
                .Permit(FilterCheckTrigger.PurgeOk, FilterCheckState.PurgeHeardConfirmation)
                .Permit(
                    FilterCheckTrigger.PurgeError,
                    FilterCheckState.Error)
                .Permit(
                    FilterCheckTrigger.FilterCheckCancel,
                    FilterCheckState.Cancel)
                .Permit(
                    FilterCheckTrigger.FilterCheckError,
                    FilterCheckState.Error);

            // The operator's answer about the purge noise decides between unlatching at once and
            // showing the clogged-filter information first.
            WorkflowStateMachine.Configure(FilterCheckState.PurgeHeardConfirmation)
                .OnEntry(() =>
                {
                    AddToCurrentPath(FilterCheckState.PurgeHeardConfirmation);
                    GetLogger().Log(
                        LogLevel.Verbose,
                        LogCategory.Ivd,
                        LogMessages.FilterCheckController_IVD_PurgeHeardConfirmation);
                })
                .PermitDynamic(FilterCheckTrigger.HeardNoise, OnHeardNoiseDuringPurge)
                .PermitDynamic(FilterCheckTrigger.NoNoise, OnHeardNoNoiseDuringPurge);


            WorkflowStateMachine.Configure(FilterCheckState.FilterCloggedGelOnTissueInformation)
                    .OnEntry(() => AddToCurrentPath(FilterCheckState.FilterCloggedGelOnTissueInformation))
                    .Permit(FilterCheckTrigger.FilterCheckFailure, FilterCheckState.Failure);

            // Reuses StartUnlatch, but unlike InitialUnlatching it goes to RemoveTissueRequest on
            // success without checking the hardware.
            WorkflowStateMachine.Configure(FilterCheckState.Unlatching)
                .OnEntry(() =>
                {
                    AddToCurrentPath(FilterCheckState.Unlatching);
                    StartUnlatch();
                })
                .Permit(FilterCheckTrigger.UnlatchOk, FilterCheckState.RemoveTissueRequest)
                .Permit(
                    FilterCheckTrigger.UnlatchError,
                    FilterCheckState.Error);

            WorkflowStateMachine.Configure(FilterCheckState.RemoveTissueRequest)
                .OnEntry(() =>
                {
                    AddToCurrentPath(FilterCheckState.RemoveTissueRequest);
                    GetLogger().Log(
                        LogLevel.Verbose,
                        LogCategory.Ivd,
                        LogMessages.FilterCheckController_IVD_RemoveTissueRequest);
                })
                .PermitDynamic(FilterCheckTrigger.RemoveTissue, OnRemoveTissue);

            WorkflowStateMachine.Configure(FilterCheckState.GelInTissueConfirmation)
                .OnEntry(() =>
                {
                    AddToCurrentPath(FilterCheckState.GelInTissueConfirmation);
                    GetLogger().Log(
                        LogLevel.Verbose,
                        LogCategory.Ivd,
                        LogMessages.FilterCheckController_IVD_GelInTissueConfirmation);
                })
                .PermitDynamic(FilterCheckTrigger.NoGelInTissue, OnNoGelInTissue)
                .PermitDynamic(FilterCheckTrigger.GelInTissue, OnGelInTissue);

            WorkflowStateMachine.Configure(FilterCheckState.FilterCloggedInformation)
                .OnEntry(() => AddToCurrentPath(FilterCheckState.FilterCloggedInformation))
                .Permit(FilterCheckTrigger.CloggedInformationConfirmed, FilterCheckState.Unlatching);

            // Each final-state entry sets FilterCheckOk. Only Success sets it to true; the others
            // set false again.
            WorkflowStateMachine.Configure(FilterCheckState.Cancel)
                .OnEntry(() =>
                    {
                        Result.FilterCheckOk = false;
                        AddToCurrentPath(FilterCheckState.Cancel);
                        GetLogger().Log( LogLevel.Verbose, LogCategory.Ivd, LogMessages.FilterCheckController_IVD_FilterCheckCanceled);
                    });

            WorkflowStateMachine.Configure(FilterCheckState.Success)
                .OnEntry(() =>
                {
                    Result.FilterCheckOk = true;
                    AddToCurrentPath(FilterCheckState.Success);
                    GetLogger().Log(
                        LogLevel.Verbose,
                        LogCategory.Ivd,
                        LogMessages.FilterCheckController_IVD_FilterCheckPassed);
                });

            // Error is the only state recorded with AddToCurrentPathAsError instead of
            // AddToCurrentPath.
            WorkflowStateMachine.Configure(FilterCheckState.Error)
                .OnEntry(() =>
                {
                    Result.FilterCheckOk = false;
                    AddToCurrentPathAsError(FilterCheckState.Error);
                    GetLogger().Log(
                        LogLevel.Verbose,
                        LogCategory.Ivd,
                        LogMessages.FilterCheckController_IVD_FilterCheckError);
                });

            WorkflowStateMachine.Configure(FilterCheckState.Failure)
                .OnEntry(() =>
                {
                    Result.FilterCheckOk = false;
                    AddToCurrentPath(FilterCheckState.Failure);
                    GetLogger().Log(
                        LogLevel.Verbose,
                        LogCategory.Ivd,
                        LogMessages.FilterCheckController_IVD_FilterCheckFailed);
                });

            WorkflowStateMachine.Configure(
                FilterCheckState.FailureCartridgeNotRemoved)
                .OnEntry(() =>
                {
                    Result.FilterCheckOk = false;
                    AddToCurrentPath(
                        FilterCheckState.FailureCartridgeNotRemoved);
                    GetLogger().Log(
                        LogLevel.Verbose,
                        LogCategory.Ivd,
                        LogMessages.FilterCheckController_IVD_FilterCheckFailedCartridgeWasNotRemoved);
                });

            // Stateless does not run the entry action of the state a machine is created in, so the
            // Initial entry steps are repeated here. Without them, Result would stay null for the
            // first run, and the confirmation handlers would fail when they set its fields.
            HistoryPath.Clear();
            InitializeResult();
            AddToCurrentPath(FilterCheckState.Initial);
        }

        /// <summary>
        /// Initialises the result
        /// </summary>
        private void InitializeResult()
        {
            // FilterCheckOk starts as false, so a run that never reaches Success reports not OK.
            _result = new FilterCheck
            {
                FilterCheckOk = false
            };
        }

        /// <summary>
        /// Lists exactly the five states that are configured with no outgoing triggers.
        /// </summary>
        protected override IEnumerable<FilterCheckState> FinalStates
        {
            get
            {
                yield return FilterCheckState.Success;
                yield return FilterCheckState.Failure;
                yield return FilterCheckState.Error;
                yield return FilterCheckState.Cancel;
                yield return FilterCheckState.FailureCartridgeNotRemoved;
            }
        }

        /// <summary>
        /// Initial is the only starting state, the one passed to the StateMachine constructor.
        /// </summary>
        protected override IEnumerable<FilterCheckState> InitialStates
        {
            get
            {
                yield return FilterCheckState.Initial;
            }
        }
    }
}

/*
 * Runs the nitrogen gas bottle emptying procedure as a Stateless state machine that starts in
 * Initial and ends in one of five final states. The start trigger inspects the hardware and goes
 * to unlatching, to a cartridge removal request, or straight to purging. Unlatching and purging
 * each subscribe handlers on the event aggregator before calling the maintenance service. Their
 * end, error and abort handlers unsubscribe, reset the progress timer and fire the next trigger.
 * The hardware, maintenance and aggregator services are resolved lazily from the container and
 * then cached in fields. Exceptions thrown synchronously by the service calls become error
 * triggers; exception types outside the application's own are rethrown after cleanup.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Composite.Events;
using Unity;
using Welrevia.Infrastructure;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Events.Maintenance;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.Instrument.Resources;
using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;
using Welrevia.Utility;
using Welrevia.Utility.Exceptions;
using Welrevia.Utility.Internationalization;
using Welrevia.Utility.Logging;
using Stateless;

namespace Welrevia.Instrument.MaintenanceWorkflows
{
    /// <summary>
    /// This class controls the Empty Nitrogen Gas Bottle workflow
    /// </summary>
    public sealed class EmptyNitrogenGasBottleController : WorkflowControllerBase<EmptyNitrogenGasBottleState, EmptyNitrogenGasBottleTrigger>, IEmptyNitrogenGasBottleController
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public EmptyNitrogenGasBottleController(IUnityContainer container)
            : base(container)
        {
            // Configuring in the constructor means every transition is defined before any trigger
            // can be fired, and the machine starts in Initial.
            InitializeStateMachine();
        }
        #endregion

        #region IWorkflowController<EmptyNitrogenGasBottleState,EmptyNitrogenGasBottleTrigger> members

        /// <summary>
        /// Every state's entry action records the state in the path, and each final state also
        /// writes an IVD log line. Dynamic permits choose the next state at fire time from live
        /// hardware status rather than from a fixed target.
        /// </summary>
        protected override void InitializeStateMachine()
        {
            // Define the workflow states
            WorkflowStateMachine = new StateMachine<EmptyNitrogenGasBottleState, EmptyNitrogenGasBottleTrigger>(EmptyNitrogenGasBottleState.Initial);

            // Configure the Init state
            WorkflowStateMachine.Configure(EmptyNitrogenGasBottleState.Initial)
                .OnEntry(() =>
                {
                    // This entry action runs only when the machine moves into Initial, not when it
                    // is constructed, so clearing here starts a fresh path for a repeated run
                    // instead of appending to the previous one.
                    HistoryPath.Clear();
                    AddToCurrentPath(EmptyNitrogenGasBottleState.Initial);
                })
                .PermitDynamic(EmptyNitrogenGasBottleTrigger.StartEmptyNitrogenGasBottle,
                               OnStartEmptyNitrogenGasBottleWorkflow)
                .OnExit(() => GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.EmptyNitrogenGasBottleController_IVD_EmptyN2BottleStarted));

            // Configure the InitStage2 state
            WorkflowStateMachine.Configure(EmptyNitrogenGasBottleState.Unlatching)
                .OnEntry(() =>
                {
                    AddToCurrentPath(EmptyNitrogenGasBottleState.Unlatching);
                    // If the service call throws, StartUnlatch fires UnlatchError from inside this
                    // entry action, so the machine can leave Unlatching before the entry action
                    // returns.
                    StartUnlatch();
                })
                .Permit(EmptyNitrogenGasBottleTrigger.UnlatchOk, EmptyNitrogenGasBottleState.RemoveCartridgeRequest)
                .Permit(EmptyNitrogenGasBottleTrigger.UnlatchError, EmptyNitrogenGasBottleState.Error);

            // Configure the IsRemoveCartridgeToAlowN2BottleEmptyingQuestionSent state
            WorkflowStateMachine.Configure(EmptyNitrogenGasBottleState.RemoveCartridgeRequest)
                .OnEntry(() => AddToCurrentPath(EmptyNitrogenGasBottleState.RemoveCartridgeRequest))
                .PermitDynamic(EmptyNitrogenGasBottleTrigger.RemoveCartridge, OnRemoveCartridge)
                .Permit(EmptyNitrogenGasBottleTrigger.CancelRemoveCartridge, EmptyNitrogenGasBottleState.Canceled);

            // Configure the InitStage3 state
            WorkflowStateMachine.Configure(EmptyNitrogenGasBottleState.Purging)
                .OnEntry(() =>
                {
                    // Purging is reached directly from Initial when no cartridge is inserted, or
                    // from RemoveCartridgeRequest once removal is confirmed; its three exits are
                    // fired only by the purge event handlers or by the catch blocks in
                    // StartEmptyNitrogenGasBottle.
                    AddToCurrentPath(EmptyNitrogenGasBottleState.Purging);
                    StartEmptyNitrogenGasBottle();
                })
                .Permit(EmptyNitrogenGasBottleTrigger.EmptyNitrogenGasBottleFinished, EmptyNitrogenGasBottleState.Success)
                .Permit(EmptyNitrogenGasBottleTrigger.EmptyNitrogenGasBottleAborted, EmptyNitrogenGasBottleState.Aborted)
                .Permit(EmptyNitrogenGasBottleTrigger.EmptyNitrogenGasBottleError, EmptyNitrogenGasBottleState.Error);

            // Configure the Finished state
            WorkflowStateMachine.Configure(EmptyNitrogenGasBottleState.Success)
                .OnEntry(() =>
                {
                    // Success has no outgoing transitions, so firing any trigger after this point
                    // is rejected by the state machine.
                    AddToCurrentPath(EmptyNitrogenGasBottleState.Success);
                    GetLogger().Log(LogLevel.Information, LogCategory.Ivd,
                                    LogMessages.EmptyNitrogenGasBottleController_IVD_EmptyN2BottleSucceeded);
                });

            // Configure the IVDEmptyNitrogenGasBottleErrorQuestionSent state
            WorkflowStateMachine.Configure(EmptyNitrogenGasBottleState.FailureCartridgeNotRemoved)
                .OnEntry(() =>
                             {
                                 // Entered when the user answers the removal request but the
                                 // hardware still reports a cartridge inserted; it is a final
                                 // state and the purge is never started.
                                 AddToCurrentPath(EmptyNitrogenGasBottleState.FailureCartridgeNotRemoved);
                                 GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.EmptyNitrogenGasBottleController_IVD_EmptyN2BottleFailedCartridgeWasNotRemoved);
                             });

            // Configure the Error state
            WorkflowStateMachine.Configure(EmptyNitrogenGasBottleState.Error)
                .OnEntry(() =>
                {
                    // Unlike the other states this one is recorded as an error entry; both
                    // Unlatching and Purging can lead here.
                    AddToCurrentPathAsError(EmptyNitrogenGasBottleState.Error);
                    GetLogger().Log(LogLevel.Information, LogCategory.Ivd,
                                    LogMessages.EmptyNitrogenGasBottleController_IVD_EmptyN2BottleError);
                });

            // Configure the Aborted state
            WorkflowStateMachine.Configure(EmptyNitrogenGasBottleState.Aborted)
                .OnEntry(() =>
                {
                    AddToCurrentPath(EmptyNitrogenGasBottleState.Aborted);
                    GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.EmptyNitrogenGasBottleController_IVD_EmptyN2BottleAborted);
                });

            // Configure the Cancel state
            WorkflowStateMachine.Configure(EmptyNitrogenGasBottleState.Canceled)
                .OnEntry(() => {
                    AddToCurrentPath(EmptyNitrogenGasBottleState.Canceled);
                    GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.EmptyNitrogenGasBottleController_IVD_EmptyN2BottleCanceled);
                });

            // Stateless does not run OnEntry for the state passed to its constructor, so Initial
            // is added to the path explicitly for the first run.
            AddToCurrentPath(EmptyNitrogenGasBottleState.Initial);
        }

        /// <summary>
        /// Initial is the only starting state.
        /// </summary>
        protected override IEnumerable<EmptyNitrogenGasBottleState> InitialStates
        {
            get
            {
                yield return EmptyNitrogenGasBottleState.Initial;
            }
        }

        /// <summary>
        /// Each state yielded here has no Permit configured, so none of them can be left by a
        /// trigger.
        /// </summary>
        protected override IEnumerable<EmptyNitrogenGasBottleState> FinalStates
        {
            get
            {
                yield return EmptyNitrogenGasBottleState.Success;
                yield return EmptyNitrogenGasBottleState.Canceled;
                yield return EmptyNitrogenGasBottleState.Aborted;
                yield return EmptyNitrogenGasBottleState.Error;
                yield return EmptyNitrogenGasBottleState.FailureCartridgeNotRemoved;
            }
        }

        /// <summary>
        /// Both cleanups run whichever step was active, so no handler subscribed during unlatching
        /// or purging survives to fire a trigger into the restarted machine.
        /// </summary>
        protected override void OnRestartWorkflow()
        {
            CleanupAfterPurge();
            CleanupAfterUnlatch();
        }
        #endregion

        #region Private Members
        /// <summary>
        /// Controller used to check the status of the instrument
        /// </summary>
        private IHardwareStatusController _hardwareStatusController;

        /// <summary>
        /// Service used to empty nitrogen gas bottle
        /// </summary>
        private IMaintenanceService _maintenanceService;

        /// <summary>
        /// Filled on first use of EventAggregator and reused afterwards.
        /// </summary>
        private IEventAggregator _eventAggregator;

        #endregion

        #region Properties
        /// <summary>
        /// Retrieve the event aggregator from the container
        /// </summary>
        private IEventAggregator EventAggregator
        {
            // The null-coalescing assignment resolves the service on the first access only, so the
            // constructor itself resolves nothing.
            get { return _eventAggregator ?? (_eventAggregator = Container.Resolve<IEventAggregator>()); }
        }

        private IHardwareStatusController HardwareStatusController
        {
            get { return _hardwareStatusController ?? (_hardwareStatusController = Container.Resolve<IHardwareStatusController>()); }
        }

        private IMaintenanceService MaintenanceService
        {
            get { return _maintenanceService ?? (_maintenanceService = Container.Resolve<IMaintenanceService>()); }
        }

        #endregion

        #region Empty Nitrogen Gas Bottle

        /// <summary>
        /// Unregister callbacks for the workflow's events
        /// </summary>
        private void UnregisterEventCallbacks()
        {
            // MaintenanceErrorEvent is shared with the unlatch phase; each phase removes its own
            // handler, otherwise a later purge error would also fire UnlatchError, which Purging
            // does not permit and Stateless rejects with an exception.
            EventAggregator.GetEvent<OpenPurgeValveEndEvent>().Unsubscribe(OnOpenPurgeValveEndEvent);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnOpenPurgeValveError);
            EventAggregator.GetEvent<AbortExecutionEndEvent>().Unsubscribe(OnOpenPurgeValveAborted);
        }

        /// <summary>
        /// Clean up after the purge cycle was completed
        /// </summary>
        private void CleanupAfterPurge()
        {
            UnregisterEventCallbacks();
            // Stops the progress timer started from the service's estimated time.
            ResetProgressTimer();
        }

        /// <summary>
        /// Handle completion of the OpenPurgeValve method
        /// </summary>
        private void OnOpenPurgeValveEndEvent(EmptyEventArgument args)
        {
            // Handlers are removed before firing so that entering Success cannot be followed by a
            // second completion trigger from the same subscription.
            CleanupAfterPurge();
            WorkflowStateMachine.Fire(EmptyNitrogenGasBottleTrigger.EmptyNitrogenGasBottleFinished);
        }

        /// <summary>
        /// Handle error event raised by the Open Purge Valve operation
        /// </summary>
        private void OnOpenPurgeValveError(MaintenanceErrorEventArgument args)
        {
            CleanupAfterPurge();
            // The error text is stored before the Error trigger fires, so it is already set when
            // the Error state is entered.
            SetLastErrorMessage(args.ErrorText);
            WorkflowStateMachine.Fire(EmptyNitrogenGasBottleTrigger.EmptyNitrogenGasBottleError);
        }

        /// <summary>
        /// Handle abort event raised during the Open Purge Valve operation
        /// </summary>
        private void OnOpenPurgeValveAborted(EmptyEventArgument args)
        {
            CleanupAfterPurge();
            WorkflowStateMachine.Fire(EmptyNitrogenGasBottleTrigger.EmptyNitrogenGasBottleAborted);
        }

        /// <summary>
        /// Start the empty nitrogen gas bottle
        /// </summary>
        private void StartEmptyNitrogenGasBottle()
        {
            // Subscribing before the service call makes sure an end, error or abort event
            // published while EmptyN2Bottle runs is not missed.
            EventAggregator.GetEvent<OpenPurgeValveEndEvent>().Subscribe(OnOpenPurgeValveEndEvent);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Subscribe(OnOpenPurgeValveError);
            EventAggregator.GetEvent<AbortExecutionEndEvent>().Subscribe(OnOpenPurgeValveAborted);

            try
            {
                // The returned estimate sets the length of the workflow progress timer.
                var estimatedTime = MaintenanceService.EmptyN2Bottle();

                // Initialize the Workflow timer
                InitializeProgressTimer(estimatedTime, true);
            }
            catch (WelreviaUserException e)
            {
                // A user exception's own message is stored unchanged as the last error.
                CleanupAfterPurge();
                GetLogger().Log(LogCategory.Exception, e);
                SetLastErrorMessage(e.Message);
                WorkflowStateMachine.Fire(EmptyNitrogenGasBottleTrigger.EmptyNitrogenGasBottleError);
            }
            catch(WelreviaException e)
            {
                CleanupAfterPurge();
                GetLogger().Log(LogCategory.Exception, e);
                // Other application exceptions are wrapped in the generic unexpected error text
                // with the exception's type name and message filled in.
                SetLastErrorMessage(StringFormatter.Format(Messages.MaintenanceWorkflows_UnexpectedError, e.GetType().Name, e.Message));
                WorkflowStateMachine.Fire(EmptyNitrogenGasBottleTrigger.EmptyNitrogenGasBottleError);
            }
            catch(Exception)
            {
                // Any other exception unsubscribes the handlers and propagates to the caller,
                // leaving the machine in Purging.
                CleanupAfterPurge();
                throw;
            }
        }
        #endregion

        #region Unlatch Cartridge

        /// <summary>
        /// Clean up after unlatch was completed
        /// </summary>
        private void CleanupAfterUnlatch()
        {
            // Unlatching subscribes no abort handler, so only the end and error subscriptions need
            // to be removed.
            EventAggregator.GetEvent<UnlatchCartridgeEndEvent>().Unsubscribe(OnUnlatchCartridgeEnd);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnUnlatchCartridgeError);
            ResetProgressTimer();
        }

        /// <summary>
        /// Handle the event raised when Unlatch Cartridge operation completes successfully
        /// </summary>
        private void OnUnlatchCartridgeEnd(EmptyEventArgument empty)
        {
            // Removing the handlers first keeps a late error event from firing UnlatchError after
            // RemoveCartridgeRequest is entered, where that trigger is not permitted.
            CleanupAfterUnlatch();
            WorkflowStateMachine.Fire(EmptyNitrogenGasBottleTrigger.UnlatchOk);
        }

        /// <summary>
        /// Handle error event raised by Unlatch Cartridge operation
        /// </summary>
        private void OnUnlatchCartridgeError(MaintenanceErrorEventArgument args)
        {
            CleanupAfterUnlatch();
            SetLastErrorMessage(args.ErrorText);
            WorkflowStateMachine.Fire(EmptyNitrogenGasBottleTrigger.UnlatchError);
        }

        /// <summary>
        /// Start the unlatching of the cartridge
        /// </summary>
        private void StartUnlatch()
        {
            EventAggregator.GetEvent<UnlatchCartridgeEndEvent>().Subscribe(OnUnlatchCartridgeEnd);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Subscribe(OnUnlatchCartridgeError);

            try
            {
                // No time estimate is returned here and no progress timer is started, but
                // CleanupAfterUnlatch still resets it.
                MaintenanceService.UnlatchCartridge();
            }
            catch (WelreviaUserException e)
            {
                CleanupAfterUnlatch();
                GetLogger().Log(LogCategory.Exception, e);
                SetLastErrorMessage(e.Message);
                WorkflowStateMachine.Fire(EmptyNitrogenGasBottleTrigger.UnlatchError);
            }
            catch (WelreviaException e)
            {
                CleanupAfterUnlatch();
                GetLogger().Log(LogCategory.Exception, e);
                // Same wrapping as in the purge step, but this fires UnlatchError, so Unlatching
                // moves to Error.
                SetLastErrorMessage(StringFormatter.Format(Messages.MaintenanceWorkflows_UnexpectedError, e.GetType().Name, e.Message));
                WorkflowStateMachine.Fire(EmptyNitrogenGasBottleTrigger.UnlatchError);
            }
            catch (Exception)
            {
                // The handlers are removed before rethrowing so that no subscription outlives the
                // failed call.
                CleanupAfterUnlatch();
                throw;
            }
        }
        #endregion

        #region State Transitions
        /// <summary>
        /// Cartridge could be removed
        /// </summary>
        private EmptyNitrogenGasBottleState OnRemoveCartridge()
        {
            // Fired from RemoveCartridgeRequest after the user answers; hardware is checked again,
            // so a cartridge still inserted ends in FailureCartridgeNotRemoved and otherwise
            // purging begins. CancelRemoveCartridge leads to Canceled instead.
            return HardwareStatusController.IsCartridgeInserted() ? EmptyNitrogenGasBottleState.FailureCartridgeNotRemoved : EmptyNitrogenGasBottleState.Purging;
        }

        /// <summary>
        /// User requested Empty Nitrogen Gas Bottle workflow execution
        /// </summary>
        /// <returns></returns>
        private EmptyNitrogenGasBottleState OnStartEmptyNitrogenGasBottleWorkflow()
        {
            // With no cartridge inserted the flow goes straight to Purging. An inserted and
            // latched cartridge goes to Unlatching, and after UnlatchOk to RemoveCartridgeRequest.
            // An inserted but unlatched cartridge goes to RemoveCartridgeRequest directly.
            if (!HardwareStatusController.IsCartridgeInserted())
            {
                return EmptyNitrogenGasBottleState.Purging; // Skip to purge
            }

            // If cartridge is still latched, go for unlatch first, otherwise ask to remove it
            return HardwareStatusController.GetInstrumentStatus().CartridgeLatched
                        ? EmptyNitrogenGasBottleState.Unlatching
                        : EmptyNitrogenGasBottleState.RemoveCartridgeRequest;
        }
        #endregion
    }
}

/*
 * Runs a long purge maintenance job as a Stateless state machine. At the start it checks whether a
 * cartridge is inserted and latched, then latches if needed, moves to the home position and runs
 * the purge, and it ends in one of five final states. Each active step subscribes its handlers to
 * event aggregator events before calling the maintenance service. Every completion, error or abort
 * handler first unsubscribes that step's handlers and resets the progress timer, then fires the
 * next trigger. Services are resolved lazily from the Unity container and cached in fields.
 */
using Microsoft.Practices.Composite.Events;
using Unity;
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
using System.Collections.Generic;

using Messages = Welrevia.Instrument.Resources.Messages;

namespace Welrevia.Instrument.MaintenanceWorkflows
{
    /// <summary>
    /// Long purge workflow logic
    /// </summary>
    public sealed class LongPurgeController : WorkflowControllerBase<LongPurgeState, LongPurgeTrigger>, ILongPurgeController
    {
        /// <summary>
        /// Backing fields for the lazily resolved services below; they stay null until the matching
        /// property is first read.
        /// </summary>
        private IEventAggregator _eventAggregator;
        private IMaintenanceService _maintenanceManager;
        private IHardwareStatusController _hardwareStatusController;
        /// <summary>
        /// Timeout for the move-to-home progress timer, passed to the same InitializeProgressTimer
        /// parameter that takes the value returned by LongPurge.
        /// </summary>
        private const int DEFAULT_MOVE_TO_HOME_TIMEOUT = 10;

        /// <summary>
        /// Workflow controller that implements the long purge steps
        /// </summary>
        /// <param name="container">Unity Container</param>
        public LongPurgeController(IUnityContainer container)
            : base(container)
        {
            // The state machine is built during construction, so the controller starts in Initial
            // with Initial already recorded in the path.
            InitializeStateMachine();
        }

        #region Workflow logic

        private IEventAggregator EventAggregator
        {
            // Resolved on first read and cached, so later reads reuse the same instance; the
            // container is queried again only if resolution returned null.
            get { return _eventAggregator ?? (_eventAggregator = Container.Resolve<IEventAggregator>()); }
        }

        private IHardwareStatusController HardwareStatusController
        {
            get { return _hardwareStatusController ?? (_hardwareStatusController = Container.Resolve<IHardwareStatusController>()); }
        }

        private IMaintenanceService MaintenanceService
        {
            get { return _maintenanceManager ?? (_maintenanceManager = Container.Resolve<IMaintenanceService>()); }
        }

        #region Latch Cartridge

        /// <summary>
        /// Cleanup after latch to prevent event handler re-use
        /// </summary>
        private void CleanupAfterLatch()
        {
            // MaintenanceErrorEvent is shared by all three steps, so the latch handlers must be
            // removed before the next step subscribes its own error handler. Otherwise a later
            // error would also fire LatchError in a state that does not permit it.
            EventAggregator.GetEvent<LatchCartridgeEndEvent>().Unsubscribe(OnLatchCartridgeEnd);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnLatchCartridgeError);
            ResetProgressTimer();
        }

        private void OnLatchCartridgeEnd(EmptyEventArgument empty)
        {
            // Cleanup runs before Fire because Stateless runs the next state's entry action during
            // Fire, and that action subscribes the move-to-home handlers.
            CleanupAfterLatch();
            // LatchOk leads to MovingToHomePosition, whose entry action starts the move to home.
            WorkflowStateMachine.Fire(LongPurgeTrigger.LatchOk);
        }

        private void OnLatchCartridgeError(MaintenanceErrorEventArgument args)
        {
            CleanupAfterLatch();
            // The error text from the event is stored before firing, so it is already available
            // when the Error state is entered.
            SetLastErrorMessage(args.ErrorText);
            WorkflowStateMachine.Fire(LongPurgeTrigger.LatchError);
        }

        private void StartLatch()
        {
            // Handlers are subscribed before the service call, so an end or error event published
            // while LatchCartridge is still running still reaches them. Unlike the other two
            // steps, latching subscribes no abort handler and starts no progress timer.
            EventAggregator.GetEvent<LatchCartridgeEndEvent>().Subscribe(OnLatchCartridgeEnd);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Subscribe(OnLatchCartridgeError);

            try
            {
                MaintenanceService.LatchCartridge();
            }
            // No specific handling, just log and display exception message
            catch (WelreviaUserException welreviaUserException)
            {
                CleanupAfterLatch();
                // User exceptions from latching are logged under the Instrument category and their
                // message is shown unchanged.
                GetLogger().Log(LogCategory.Instrument,welreviaUserException);
                SetLastErrorMessage(welreviaUserException.Message);
                WorkflowStateMachine.Fire(LongPurgeTrigger.LatchError);
            }
            // Log and display generic message for non-user-related exception
            catch (WelreviaException welreviaException)
            {
                CleanupAfterLatch();
                GetLogger().Log(LogCategory.Exception, welreviaException);
                // Other exceptions of this family get the generic text, formatted with the
                // exception's type name and message.
                SetLastErrorMessage(StringFormatter.Format(Messages.MaintenanceWorkflows_UnexpectedError, welreviaException.GetType().Name, welreviaException.Message));
                WorkflowStateMachine.Fire(LongPurgeTrigger.LatchError);
            }
            catch 
            {
                // Unknown exceptions drop the subscriptions and propagate unchanged; no trigger is
                // fired, so the machine stays in Latching.
                CleanupAfterLatch();
                throw;
            }
            
        }

        #endregion


        #region Move TO Home Position

        private void StartMoveToHome()
        {
            // Besides end and error, this step listens for AbortExecutionEndEvent, which leads to
            // Aborted.
            EventAggregator.GetEvent<MoveToHomeEndEvent>().Subscribe(OnMoveToHomeEndEvent);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Subscribe(OnMoveToHomeError);
            EventAggregator.GetEvent<AbortExecutionEndEvent>().Subscribe(OnMoveToHomeAborted);

            try
            {
                MaintenanceService.MoveToHome();
                // The progress timer starts only after MoveToHome returns without throwing, and it
                // uses the fixed default timeout.
                InitializeProgressTimer(DEFAULT_MOVE_TO_HOME_TIMEOUT, true);
            }
            // No specific handling, just log and display exception message
            catch (WelreviaUserException welreviaUserException)
            {
                // In this step every failure fires LongPurgeError, the trigger
                // MovingToHomePosition maps to Error.
                CleanupAfterMovingToHomePosition();
                GetLogger().Log(LogCategory.Exception, welreviaUserException);
                SetLastErrorMessage(welreviaUserException.Message);
                WorkflowStateMachine.Fire(LongPurgeTrigger.LongPurgeError);
            }
            // Log and display generic message for non-user-related exception
            catch (WelreviaException welreviaException)
            {
                CleanupAfterMovingToHomePosition();
                GetLogger().Log(LogCategory.Exception, welreviaException);
                SetLastErrorMessage(StringFormatter.Format(Messages.MaintenanceWorkflows_UnexpectedError, welreviaException.GetType().Name, welreviaException.Message));
                WorkflowStateMachine.Fire(LongPurgeTrigger.LongPurgeError);
            }
            catch
            {
                CleanupAfterMovingToHomePosition();
                throw;
            }
        }


        /// <summary>
        /// Cleanup after moving to home position to prevent event handler re-use
        /// </summary>
        private void CleanupAfterMovingToHomePosition()
        {
            // Each handler must be removed from the same event it was subscribed to in
            // StartMoveToHome, so this list has to match that one.
            EventAggregator.GetEvent<MoveToHomeEndEvent>().Unsubscribe(OnMoveToHomeEndEvent);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnMoveToHomeError);
            EventAggregator.GetEvent<AbortExecutionEndEvent>().Unsubscribe(OnMoveToHomeAborted);
            ResetProgressTimer();
        }

        private void OnMoveToHomeEndEvent(EmptyEventArgument empty)
        {
            CleanupAfterMovingToHomePosition();
            // StartLongPurge is reused here as the completion trigger; in MovingToHomePosition it
            // leads to LongPurgeInProgress, which starts the purge itself.
            WorkflowStateMachine.Fire(LongPurgeTrigger.StartLongPurge);
        }

        private void OnMoveToHomeError(MaintenanceErrorEventArgument args)
        {
            CleanupAfterMovingToHomePosition();
            SetLastErrorMessage(args.ErrorText);
            WorkflowStateMachine.Fire(LongPurgeTrigger.LongPurgeError);
        }

        private void OnMoveToHomeAborted(EmptyEventArgument args)
        {
            CleanupAfterMovingToHomePosition();
            // Abort clears the error text of nothing; it goes straight to Aborted without setting
            // a message.
            WorkflowStateMachine.Fire(LongPurgeTrigger.LongPurgeAborted);
        }


        #endregion
        #region Long Purge

        /// <summary>
        /// Remove subscription after LongPurge to prevent re-use
        /// </summary>
        private void CleanupAfterLongPurge()
        {
            // Removes the purge-step handlers so an event from a later run cannot drive this
            // machine.
            EventAggregator.GetEvent<LongPurgeEndEvent>().Unsubscribe(OnLongPurgeEnd);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnLongPurgeError);
            EventAggregator.GetEvent<AbortExecutionEndEvent>().Unsubscribe(OnLongPurgeAborted);
            ResetProgressTimer();
        }

        private void OnLongPurgeError(MaintenanceErrorEventArgument arg)
        {
            CleanupAfterLongPurge();
            SetLastErrorMessage(arg.ErrorText);
            // LongPurgeError leads from LongPurgeInProgress to Error.
            WorkflowStateMachine.Fire(LongPurgeTrigger.LongPurgeError);
        }

        private void OnLongPurgeEnd(EmptyEventArgument arg)
        {
            CleanupAfterLongPurge();
            // LongPurgeFinished is the only trigger that leads to Success.
            WorkflowStateMachine.Fire(LongPurgeTrigger.LongPurgeFinished);
        }

        private void OnLongPurgeAborted(EmptyEventArgument arg)
        {
            CleanupAfterLongPurge();
            WorkflowStateMachine.Fire(LongPurgeTrigger.LongPurgeAborted);
        }

        private void StartLongPurge()
        {
            EventAggregator.GetEvent<LongPurgeEndEvent>().Subscribe(OnLongPurgeEnd);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Subscribe(OnLongPurgeError);
            EventAggregator.GetEvent<AbortExecutionEndEvent>().Subscribe(OnLongPurgeAborted);

            try
            {
                // Unlike the move to home, the timeout for the purge comes from the service call
                // itself rather than from a constant.
                var timeout = MaintenanceService.LongPurge();
                // The timer is not started if LongPurge throws; the catch blocks below still reset
                // it through cleanup.
                InitializeProgressTimer(timeout, true);
            }
            // No specific handling, just log and display exception message
            catch (WelreviaUserException welreviaUserException)
            {
                CleanupAfterLongPurge();
                GetLogger().Log(LogCategory.Exception, welreviaUserException);
                SetLastErrorMessage(welreviaUserException.Message);
                WorkflowStateMachine.Fire(LongPurgeTrigger.LongPurgeError);
            }
            // Log and display generic message for non-user-related exception
            catch (WelreviaException welreviaException)
            {
                CleanupAfterLongPurge();
                GetLogger().Log(LogCategory.Exception, welreviaException);
                SetLastErrorMessage(StringFormatter.Format(Messages.MaintenanceWorkflows_UnexpectedError, welreviaException.GetType().Name, welreviaException.Message));
                WorkflowStateMachine.Fire(LongPurgeTrigger.LongPurgeError);
            }
            catch
            {
                CleanupAfterLongPurge();
                throw;
            }
        }

        #endregion
        /// <summary>
        /// Chooses the first state for StartLongPurge. An inserted and latched cartridge goes
        /// straight to MovingToHomePosition, skipping the latch. An inserted but unlatched
        /// cartridge goes to Latching. With no cartridge the machine goes to InsertCartridgeRequest
        /// to wait for the user.
        /// </summary>
        private LongPurgeState OnStartPurgeWorkflow()
        {
            if (HardwareStatusController.IsCartridgeInserted())
            {
                return HardwareStatusController.GetInstrumentStatus().CartridgeLatched ? LongPurgeState.MovingToHomePosition : LongPurgeState.Latching;
            }
            return LongPurgeState.InsertCartridgeRequest;
        }

        /// <summary>
        /// Same check, made after the user reports an insertion. If the cartridge is still absent,
        /// the job ends in FailureNoCartridgeInserted rather than asking again.
        /// </summary>
        private LongPurgeState OnInsertCartridge()
        {
            if (HardwareStatusController.IsCartridgeInserted())
            {
                return HardwareStatusController.GetInstrumentStatus().CartridgeLatched ? LongPurgeState.MovingToHomePosition : LongPurgeState.Latching;
            }
            return LongPurgeState.FailureNoCartridgeInserted;
        }

        /// <summary>
        /// Initializes the state machine
        /// </summary>
        protected override void InitializeStateMachine()
        {
            // Replaces any previous machine, so every call starts again from Initial.
            WorkflowStateMachine = new StateMachine<LongPurgeState, LongPurgeTrigger>(LongPurgeState.Initial);

            WorkflowStateMachine
                .Configure(LongPurgeState.Initial)
                .OnEntry(() => AddToCurrentPath(LongPurgeState.Initial))
                .PermitDynamic(LongPurgeTrigger.StartLongPurge, OnStartPurgeWorkflow)
                .OnExit(() => GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.LongPurgeController_IVD_LongPurgeStarted));

            // Waits here for a user trigger. InsertCartridge re-runs the cartridge check, and
            // CancelInsertCartridge ends the job in Canceled.
            WorkflowStateMachine.Configure(LongPurgeState.InsertCartridgeRequest)
                .OnEntry(() => AddToCurrentPath(LongPurgeState.InsertCartridgeRequest))
                .PermitDynamic(LongPurgeTrigger.InsertCartridge, OnInsertCartridge)
                .Permit(LongPurgeTrigger.CancelInsertCartridge, LongPurgeState.Canceled);


            WorkflowStateMachine.Configure(LongPurgeState.Latching)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LongPurgeState.Latching);
                    // The hardware step starts inside the entry action, so entering the state
                    // through any trigger begins latching.
                    StartLatch();
                })
                .Permit(LongPurgeTrigger.LatchOk, LongPurgeState.MovingToHomePosition)
                .Permit(LongPurgeTrigger.LatchError, LongPurgeState.Error);

            // Reachable from Initial, InsertCartridgeRequest and Latching; each entry starts a new
            // move to home.
            WorkflowStateMachine.Configure(LongPurgeState.MovingToHomePosition)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LongPurgeState.MovingToHomePosition);
                    StartMoveToHome();
                })
                .Permit(LongPurgeTrigger.StartLongPurge, LongPurgeState.LongPurgeInProgress)
                .Permit(LongPurgeTrigger.LongPurgeAborted, LongPurgeState.Aborted)
                .Permit(LongPurgeTrigger.LongPurgeError, LongPurgeState.Error);
            // LongPurgeInProgress permits exactly three outcomes, matching the three handlers
            // subscribed in StartLongPurge.
            WorkflowStateMachine.Configure(LongPurgeState.LongPurgeInProgress)
               .OnEntry(() =>
               {
                   AddToCurrentPath(LongPurgeState.LongPurgeInProgress);
                   StartLongPurge();
               })
               .Permit(LongPurgeTrigger.LongPurgeFinished, LongPurgeState.Success)
               .Permit(LongPurgeTrigger.LongPurgeAborted, LongPurgeState.Aborted)
               .Permit(LongPurgeTrigger.LongPurgeError, LongPurgeState.Error);
            // The final states permit no triggers, so the job ends once one of them is entered.
            WorkflowStateMachine.Configure(LongPurgeState.Success)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LongPurgeState.Success);
                    GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.LongPurgeController_IVD_LongPurgeSucceeded);
                });

            WorkflowStateMachine.Configure(LongPurgeState.Error)
                 .OnEntry(() =>
                 {
                     // Error and Aborted are recorded with AddToCurrentPathAsError, while Canceled
                     // and FailureNoCartridgeInserted are recorded as ordinary path entries.
                     AddToCurrentPathAsError(LongPurgeState.Error);
                     GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.LongPurgeController_IVD_LongPurgeError);
                 });
            WorkflowStateMachine.Configure(LongPurgeState.Aborted)
                 .OnEntry(() =>
                 {
                     AddToCurrentPathAsError(LongPurgeState.Aborted);
                     GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.LongPurgeController_IVD_LongPurgeAborted);
                 });
            WorkflowStateMachine.Configure(LongPurgeState.FailureNoCartridgeInserted)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LongPurgeState.FailureNoCartridgeInserted);

                    GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.LongPurgeController_IVD_LongPurgeFailureNoCartridgeInserted);

                });

            WorkflowStateMachine.Configure(LongPurgeState.Canceled)
                .OnEntry(() =>
                {
                    AddToCurrentPath(LongPurgeState.Canceled);

                    GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.LongPurgeController_IVD_LongPurgeCanceled);

                });

            // Stateless does not run OnEntry for the starting state, so Initial is added to the
            // path here explicitly.
            AddToCurrentPath(LongPurgeState.Initial);
        }

        /// <summary>
        /// Gets the valid initial states
        /// </summary>
        protected override IEnumerable<LongPurgeState> InitialStates
        {
            get
            {
                // Initial is the only state a workflow may start from.
                yield return LongPurgeState.Initial;
            }
        }

        /// <summary>
        /// Gets the valid final states
        /// </summary>
        protected override IEnumerable<LongPurgeState> FinalStates
        {
            get
            {
                // Every state without outgoing transitions is listed here.
                yield return LongPurgeState.Success;
                yield return LongPurgeState.FailureNoCartridgeInserted;
                yield return LongPurgeState.Aborted;
                yield return LongPurgeState.Canceled;
                yield return LongPurgeState.Error;

            }
        }

        /// <summary>
        /// Clears all subscriptions in case of a job restart
        /// </summary>
        protected override void OnRestartWorkflow()
        {
            // The current state may be any step, so subscriptions for all three steps are cleared,
            // and the progress timer is reset along the way.
            CleanupAfterLongPurge();
            CleanupAfterMovingToHomePosition();
            CleanupAfterLatch();
        }
        #endregion
    }
}

/*
 * Runs a purge maintenance workflow as a Stateless state machine. From Initial, the StartPurge
 * trigger asks for a cartridge, latches it, or goes straight to homing, depending on the hardware
 * status. Each hardware step (latch, move to home, purge) subscribes its end, error and abort
 * handlers on the event aggregator and then calls the maintenance service. Every handler first
 * removes that step's subscriptions and resets the progress timer, then fires the next trigger.
 * Exceptions thrown by the service are logged, stored as the last error message and mapped to an
 * error trigger, while unknown exceptions are rethrown after cleanup. A restart clears the
 * subscriptions of all three steps.
 */
using System;
using System.Collections.Generic;
using Welrevia.Infrastructure.Events.Maintenance;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;
using Welrevia.Utility.Exceptions;
using Welrevia.Utility.Internationalization;
using Welrevia.Utility.Logging;
using Stateless;
using Unity;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Events;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Utility;

namespace Welrevia.Instrument.MaintenanceWorkflows
{
    public sealed class PurgeController : WorkflowControllerBase<PurgeState,PurgeTrigger>, IPurgeController
    {
        /// <summary>
        /// Progress-timer duration for homing. MoveToHome returns no duration, unlike Purge, so
        /// this constant stands in its place.
        /// </summary>
        const int HOMING_TIMER_PROGRESS_IN_SECONDS = 10;

        #region Properties
        IEventAggregator _EventAggregator = null;

        IMaintenanceService _MaintenanceService = null;

        IHardwareStatusController _HardwareStatusController = null;

        /// <summary>
        /// Resolved from the container on first access and cached in the backing field. The
        /// hardware status and maintenance service properties below use the same pattern.
        /// </summary>
        private IEventAggregator EventAggregator
        {
            get
            {
                if (_EventAggregator == null)
                {
                    _EventAggregator = Container.Resolve<IEventAggregator>();
                }
                return _EventAggregator;
            }
        }

        private IHardwareStatusController HardwareStatusController
        {
            get
            {
                if (_HardwareStatusController == null)
                {
                    _HardwareStatusController = Container.Resolve<IHardwareStatusController>();
                }
                return _HardwareStatusController;
            }
        }

        private IMaintenanceService MaintenanceService
        {
            get
            {
                if (_MaintenanceService == null)
                {
                    _MaintenanceService = Container.Resolve<IMaintenanceService>();
                }
                return _MaintenanceService;
            }
        }
        #endregion

        #region Lifetime

        /// <summary>
        /// The state machine is built here, so a new controller is already in Initial and has
        /// recorded it in its path before any trigger is fired.
        /// </summary>
        public PurgeController(IUnityContainer container) : base(container)
        {
            InitializeStateMachine();
        }

        #endregion

        #region EventHandling

        /// <summary>
        /// Shared by both latch outcomes, the synchronous failure paths in StartLatch and
        /// OnRestartWorkflow. It undoes exactly the two subscriptions made in StartLatch.
        /// </summary>
        private void CleanupAfterLatch()
        {
            EventAggregator.GetEvent<LatchCartridgeEndEvent>().Unsubscribe(OnLatchCartridgeEnd);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnLatchCartridgeError);
            ResetProgressTimer();
        }

        /// <summary>
        /// Cleanup comes before Fire because LatchOk enters MovingToHomePosition, whose entry
        /// subscribes new MaintenanceErrorEvent handlers. Without it, the latch error handler would
        /// also react to homing errors.
        /// </summary>
        private void OnLatchCartridgeEnd(Welrevia.Utility.EmptyEventArgument empty)
        {
            this.CleanupAfterLatch();

            WorkflowStateMachine.Fire(PurgeTrigger.LatchOk);
        }

        /// <summary>
        /// The error text is stored before firing, so it is already set when the machine reaches
        /// Error.
        /// </summary>
        private void OnLatchCartridgeError(MaintenanceErrorEventArgument args)
        {
            this.CleanupAfterLatch();

            SetLastErrorMessage(args.ErrorText);
            WorkflowStateMachine.Fire(PurgeTrigger.LatchError);
        }

        private void StartLatch()
        {
            // Handlers are subscribed before LatchCartridge is called, so an end or error event
            // published while the call runs is already handled.
            EventAggregator.GetEvent<LatchCartridgeEndEvent>().Subscribe(OnLatchCartridgeEnd);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Subscribe(OnLatchCartridgeError);

            try
            {
                MaintenanceService.LatchCartridge();
            }
            catch (WelreviaUserException ex)
            {
                // Removing the subscriptions first ensures no latch handler is left listening once
                // the machine has moved to Error.
                this.CleanupAfterLatch();

                base.GetLogger().Log(LogCategory.Exception, ex);
                this.SetLastErrorMessage(ex.Message);
                WorkflowStateMachine.Fire(PurgeTrigger.LatchError);
            }
            catch (WelreviaException ex)
            {
                this.CleanupAfterLatch();

                base.GetLogger().Log(LogCategory.Exception, ex);
                // Non-user exceptions are shown through the unexpected-error resource, formatted
                // with the exception's type name and its message.
                this.SetLastErrorMessage(StringFormatter.Format(Resources.Messages.MaintenanceWorkflows_UnexpectedError, ex.GetType().Name, ex.Message));
                WorkflowStateMachine.Fire(PurgeTrigger.LatchError);
            }
            catch (Exception)
            {
                // For any other exception the subscriptions and timer are cleaned up, but no
                // trigger is fired. The machine stays in Latching and the exception goes to
                // whoever fired the trigger.
                this.CleanupAfterLatch();
                throw;
            }
        }

        private void StartMoveToHome()
        {
            EventAggregator.GetEvent<MoveToHomeEndEvent>().Subscribe(OnMoveToHomeEndEvent);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Subscribe(OnMoveToHomeError);
            EventAggregator.GetEvent<AbortExecutionEndEvent>().Subscribe(OnMoveToHomeAborted);

            try
            {
                // The 10-second timer starts only if MoveToHome returns without throwing.
                // Otherwise the catch blocks reset it through cleanup.
                MaintenanceService.MoveToHome();
                InitializeProgressTimer(HOMING_TIMER_PROGRESS_IN_SECONDS, true);
            }
            catch (WelreviaUserException ex)
            {
                this.CleanupAfterMovingToHomePosition();

                base.GetLogger().Log(LogCategory.Exception, ex);
                this.SetLastErrorMessage(ex.Message);

                // Homing failures reuse PurgeError, which MovingToHomePosition maps to Error just
                // as Purging does.
                WorkflowStateMachine.Fire(PurgeTrigger.PurgeError);
            }
            catch (WelreviaException ex)
            {
                this.CleanupAfterMovingToHomePosition();

                base.GetLogger().Log(LogCategory.Exception, ex);
                this.SetLastErrorMessage(StringFormatter.Format(Resources.Messages.MaintenanceWorkflows_UnexpectedError, ex.GetType().Name, ex.Message));

                WorkflowStateMachine.Fire(PurgeTrigger.PurgeError);
            }
            catch (Exception)
            {
                this.CleanupAfterMovingToHomePosition();
                throw;
            }
        }

        /// <summary>
        /// Mirrors the three subscriptions made in StartMoveToHome, including the abort event that
        /// the latch step does not listen to.
        /// </summary>
        private void CleanupAfterMovingToHomePosition()
        {
            EventAggregator.GetEvent<MoveToHomeEndEvent>().Unsubscribe(OnMoveToHomeEndEvent);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnMoveToHomeError);
            EventAggregator.GetEvent<AbortExecutionEndEvent>().Unsubscribe(OnMoveToHomeAborted);
            ResetProgressTimer();
        }

        private void OnMoveToHomeEndEvent(Welrevia.Utility.EmptyEventArgument empty)
        {
            this.CleanupAfterMovingToHomePosition();
            
            // StartPurge is reused here. In MovingToHomePosition it leads statically to Purging,
            // whereas in Initial the same trigger is resolved by OnStartPurgeWorkflow.
            WorkflowStateMachine.Fire(PurgeTrigger.StartPurge);
        }

        private void OnMoveToHomeError(MaintenanceErrorEventArgument args)
        {
            this.CleanupAfterMovingToHomePosition();

            SetLastErrorMessage(args.ErrorText);
            WorkflowStateMachine.Fire(PurgeTrigger.PurgeError);
        }

        private void OnMoveToHomeAborted(EmptyEventArgument args)
        {
            this.CleanupAfterMovingToHomePosition();
            
            // An abort during homing ends the workflow in Aborted, which is recorded as an error
            // path entry.
            WorkflowStateMachine.Fire(PurgeTrigger.PurgeAborted);
        }

        /// <summary>
        /// Undoes the subscriptions from StartPurge. Because MaintenanceErrorEvent and
        /// AbortExecutionEndEvent are shared with homing, each step must remove only its own
        /// handlers.
        /// </summary>
        private void CleanupAfterPurge()
        {
            EventAggregator.GetEvent<PurgeEndEvent>().Unsubscribe(OnPurgeEnd);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnPurgeError);
            EventAggregator.GetEvent<AbortExecutionEndEvent>().Unsubscribe(OnPurgeAborted);
            ResetProgressTimer();
        }

        private void OnPurgeError(MaintenanceErrorEventArgument arg)
        {
            this.CleanupAfterPurge();

            SetLastErrorMessage(arg.ErrorText);
            WorkflowStateMachine.Fire(PurgeTrigger.PurgeError);
        }

        private void OnPurgeEnd(EmptyEventArgument arg)
        {
            this.CleanupAfterPurge();
            
            // PurgeFinished is only permitted from Purging and leads to Success.
            WorkflowStateMachine.Fire(PurgeTrigger.PurgeFinished);
        }

        private void OnPurgeAborted(EmptyEventArgument arg)
        {
            this.CleanupAfterPurge();
            
            WorkflowStateMachine.Fire(PurgeTrigger.PurgeAborted);
        }

        private void StartPurge()
        {
            EventAggregator.GetEvent<PurgeEndEvent>().Subscribe(OnPurgeEnd);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Subscribe(OnPurgeError);
            EventAggregator.GetEvent<AbortExecutionEndEvent>().Subscribe(OnPurgeAborted);

            try
            {
                // The service returns the purge duration, which sizes the progress timer. A return
                // of 120, for example, starts a 120-unit timer in the same units as the homing
                // constant.
                int purgeTime = MaintenanceService.Purge();
                InitializeProgressTimer(purgeTime, true);
            }
            catch (WelreviaUserException ex)
            {
                this.CleanupAfterPurge();
   
                base.GetLogger().Log(LogCategory.Exception, ex);
                this.SetLastErrorMessage(ex.Message);
                WorkflowStateMachine.Fire(PurgeTrigger.PurgeError);
            }
            catch (WelreviaException ex)
            {
                this.CleanupAfterPurge();

                base.GetLogger().Log(LogCategory.Exception, ex);
                this.SetLastErrorMessage(StringFormatter.Format(Resources.Messages.MaintenanceWorkflows_UnexpectedError, ex.GetType().Name, ex.Message));
                WorkflowStateMachine.Fire(PurgeTrigger.PurgeError);
            }
            catch (Exception)
            {
                this.CleanupAfterPurge();
                throw;
            }
        }

        /// <summary>
        /// Destination of StartPurge from Initial. Inserted and latched goes to
        /// MovingToHomePosition, inserted but unlatched goes to Latching, and no cartridge goes to
        /// InsertCartridgeRequest.
        /// </summary>
        private PurgeState OnStartPurgeWorkflow()
        {
            if (HardwareStatusController.IsCartridgeInserted())
            {
                if (HardwareStatusController.GetInstrumentStatus().CartridgeLatched)
                {
                    return PurgeState.MovingToHomePosition;
                }
                return PurgeState.Latching;
            }
            return PurgeState.InsertCartridgeRequest;
        }

        /// <summary>
        /// Same checks as OnStartPurgeWorkflow, but a still-missing cartridge now ends the workflow
        /// in FailureNoCartridgeInserted instead of asking again.
        /// </summary>
        private PurgeState OnInsertCartridge()
        {
            if (HardwareStatusController.IsCartridgeInserted())
            {
                if (HardwareStatusController.GetInstrumentStatus().CartridgeLatched)
                {
                    return PurgeState.MovingToHomePosition;
                }
                else
                {
                    return PurgeState.Latching;
                }
            }
            return PurgeState.FailureNoCartridgeInserted;
        }
        #endregion

        #region IWorkflowController
        /// <summary>
        /// Inits the state machine with states and transitions
        /// </summary>
        protected override void InitializeStateMachine()
        {
            // Each call replaces the machine with a new one starting in Initial, so all state
            // configuration below is rebuilt too.
            WorkflowStateMachine = new StateMachine<PurgeState, PurgeTrigger>(PurgeState.Initial);

            //Start Purge
            WorkflowStateMachine.Configure(PurgeState.Initial)
                                .OnEntry(() => AddToCurrentPath(PurgeState.Initial))
                                .PermitDynamic(PurgeTrigger.StartPurge, OnStartPurgeWorkflow)
                                .OnExit(() =>GetLogger().Log(LogLevel.Information, LogCategory.Ivd, Resources.LogMessages.PurgeController_IVD_PurgeStarted));
            //Cartridge not yet inserted
            WorkflowStateMachine.Configure(PurgeState.InsertCartridgeRequest)
                                .OnEntry(() => AddToCurrentPath(PurgeState.InsertCartridgeRequest))
                                .PermitDynamic(PurgeTrigger.InsertCartridge, OnInsertCartridge)
                                .Permit(PurgeTrigger.CancelInsertCartridge, PurgeState.Canceled);

            //Latching
            WorkflowStateMachine.Configure(PurgeState.Latching)
                                .OnEntry(() =>
                                {
                                    AddToCurrentPath(PurgeState.Latching);
                                    // Entry only starts the latch. The LatchOk or LatchError
                                    // trigger arrives later from the subscribed event handlers, or
                                    // at once from StartLatch's catch blocks.
                                    StartLatch();
                                })
                                .Permit(PurgeTrigger.LatchOk, PurgeState.MovingToHomePosition)
                                .Permit(PurgeTrigger.LatchError, PurgeState.Error);


            //Homing
            WorkflowStateMachine.Configure(PurgeState.MovingToHomePosition)
                                .OnEntry(() =>
                                {
                                    AddToCurrentPath(PurgeState.MovingToHomePosition);
                                    // Homing is entered either from Initial, when the cartridge is
                                    // already latched, or after a successful latch.
                                    StartMoveToHome();
                                })
                                .Permit(PurgeTrigger.StartPurge, PurgeState.Purging)
                                .Permit(PurgeTrigger.PurgeAborted, PurgeState.Aborted)
                                .Permit(PurgeTrigger.PurgeError, PurgeState.Error);

            //Purge Execution
            WorkflowStateMachine.Configure(PurgeState.Purging)
                                .OnEntry(() =>
                                {
                                    AddToCurrentPath(PurgeState.Purging);
                                    // Purging is reached only from MovingToHomePosition after its
                                    // end event.
                                    StartPurge();
                                })
                                .Permit(PurgeTrigger.PurgeFinished, PurgeState.Success)
                                .Permit(PurgeTrigger.PurgeAborted, PurgeState.Aborted)
                                .Permit(PurgeTrigger.PurgeError, PurgeState.Error);

            //Purge Succeeded
            WorkflowStateMachine.Configure(PurgeState.Success)
                                .OnEntry(() =>
                                {
                                    AddToCurrentPath(PurgeState.Success);
                                    // Success has no outgoing transitions, so the workflow stops
                                    // here.
                                    GetLogger().Log(LogLevel.Information, LogCategory.Ivd, Resources.LogMessages.PurgeController_IVD_PurgeSucceeded);
                                });

            //Process Error
            WorkflowStateMachine.Configure(PurgeState.Error)
                                .OnEntry(() =>
                                {
                                    // Error and Aborted are recorded with AddToCurrentPathAsError.
                                    // The other final states use plain AddToCurrentPath.
                                    AddToCurrentPathAsError(PurgeState.Error);
                                    GetLogger().Log(LogLevel.Information, LogCategory.Ivd, Resources.LogMessages.PurgeController_IVD_PurgeError); 
                                });
 
            //Purge Aborted
            WorkflowStateMachine.Configure(PurgeState.Aborted)
                                .OnEntry(() =>
                                    {
                                        AddToCurrentPathAsError(PurgeState.Aborted);
                                        // Reached from both homing and purging when
                                        // AbortExecutionEndEvent arrives.
                                        GetLogger().Log(LogLevel.Information, LogCategory.Ivd, Resources.LogMessages.PurgeController_IVD_PurgeAborted);
                                    });


            //No cartridge
            WorkflowStateMachine.Configure(PurgeState.FailureNoCartridgeInserted)
                                .OnEntry(() => 
                                {
                                    AddToCurrentPath(PurgeState.FailureNoCartridgeInserted);
                                    // Reached only through OnInsertCartridge when no cartridge is
                                    // detected on the second check.
                                    GetLogger().Log(LogLevel.Information, LogCategory.Ivd, Resources.LogMessages.PurgeController_IVD_PurgeFailureNoCartridgeInserted);
                                });
            // Canceled is reachable only from InsertCartridgeRequest, through
            // CancelInsertCartridge.
            WorkflowStateMachine.Configure(PurgeState.Canceled)
                                .OnEntry(() =>
                                    {
                                        AddToCurrentPath(PurgeState.Canceled);
                                        GetLogger().Log(LogLevel.Information, LogCategory.Ivd, Resources.LogMessages.PurgeController_IVD_PurgeCanceled);
                                    });
            // Stateless does not run OnEntry for the state a machine is created in, so Initial is
            // added to the path by hand.
            AddToCurrentPath(PurgeState.Initial);
        }

        /// <summary>
        /// Gets the inital workflow states
        /// </summary>
        /// <returns>The initial workflow states</returns>
        protected override IEnumerable<PurgeState> InitialStates
        { 
            get
            {
                // Initial is the only initial state, matching the state the machine is constructed
                // in.
                yield return PurgeState.Initial;
            }
        }

        /// <summary>
        /// Gets the final workflow states
        /// </summary>
        /// <returns>The final workflow states</returns>
        protected override IEnumerable<PurgeState> FinalStates
        {
            get
            {
                // These five states have no outgoing transitions configured, so reaching any of
                // them ends the workflow.
                yield return PurgeState.Success;
                yield return PurgeState.FailureNoCartridgeInserted;
                yield return PurgeState.Aborted;
                yield return PurgeState.Canceled;
                yield return PurgeState.Error;
            }
        }
        #endregion

        #region IWorkflowController Reset
        /// <summary>
        /// Clears subscriptions and resets the timer for all three steps, whichever one was active
        /// when the restart happened.
        /// </summary>
        protected override void OnRestartWorkflow()
        {
            this.CleanupAfterPurge();
            this.CleanupAfterMovingToHomePosition();
            this.CleanupAfterLatch();
        }
        #endregion
    }
}

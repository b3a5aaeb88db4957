using System;
using System.Collections.Generic;
using Welrevia.Infrastructure.Events.Maintenance;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.ObjectModel.Models.Settings;
using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;
using Welrevia.Utility.Exceptions;
using Welrevia.Utility.Logging;
using Stateless;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Events;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Enums.Utility;
using Welrevia.Infrastructure.Enums.Instrument;
using Welrevia.ObjectModel.Models.Workflow;
using Welrevia.Infrastructure.Events.EndUser;
using Welrevia.Infrastructure.Events.Maintenance.Diagnostics;
using Welrevia.Utility;

namespace Welrevia.Instrument.MaintenanceWorkflows
{
    public sealed class PurgeController : WorkflowControllerBase<PurgeState,PurgeTrigger>, IPurgeController
    {
        const int HOMING_TIMER_PROGRESS_IN_SECONDS = 10;

        #region Properties
        IEventAggregator _EventAggregator = null;

        IMaintenanceService _MaintenanceService = null;

        IHardwareStatusController _HardwareStatusController = null;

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

        public PurgeController(IUnityContainer container) : base(container)
        {
            InitializeStateMachine();
        }

        #endregion

        #region EventHandling

        private void CleanupAfterLatch()
        {
            EventAggregator.GetEvent<LatchCartridgeEndEvent>().Unsubscribe(OnLatchCartridgeEnd);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnLatchCartridgeError);
            ResetProgressTimer();
        }

        private void OnLatchCartridgeEnd(Welrevia.Utility.EmptyEventArgument empty)
        {
            this.CleanupAfterLatch();

            WorkflowStateMachine.Fire(PurgeTrigger.LatchingFinished);
        }

        private void OnLatchCartridgeError(MaintenanceErrorEventArgument args)
        {
            this.CleanupAfterLatch();

            SetLastErrorMessage(args.ErrorText);
            WorkflowStateMachine.Fire(PurgeTrigger.LatchingAborted);
        }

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
                this.CleanupAfterLatch();

                base.GetLogger().Log(LogCategory.Error, ex);
                this.SetLastErrorMessage(ex.Message);
                WorkflowStateMachine.Fire(PurgeTrigger.LatchingAborted);
            }
            catch (WelreviaException ex)
            {
                this.CleanupAfterLatch();

                base.GetLogger().Log(LogCategory.Error, ex);
                this.SetLastErrorMessage(Resources.Messages.MaintenanceWorkflows_UnexpectedError);
                WorkflowStateMachine.Fire(PurgeTrigger.LatchingAborted);
            }
            catch (Exception)
            {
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
                MaintenanceService.MoveToHome();
                InitializeProgressTimer(HOMING_TIMER_PROGRESS_IN_SECONDS, true);
            }
            catch (WelreviaUserException ex)
            {
                this.CleanupAfterMovingToHomePosition();

                base.GetLogger().Log(LogCategory.Error, ex);
                this.SetLastErrorMessage(ex.Message);

                WorkflowStateMachine.Fire(PurgeTrigger.HardwareError);
            }
            catch (WelreviaException ex)
            {
                this.CleanupAfterMovingToHomePosition();

                base.GetLogger().Log(LogCategory.Error, ex);
                this.SetLastErrorMessage(Resources.Messages.MaintenanceWorkflows_UnexpectedError);

                WorkflowStateMachine.Fire(PurgeTrigger.HardwareError);
            }
            catch (Exception)
            {
                this.CleanupAfterMovingToHomePosition();
                throw;
            }
        }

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
            
            WorkflowStateMachine.Fire(PurgeTrigger.StartPurgeWorkflow);
        }

        private void OnMoveToHomeError(MaintenanceErrorEventArgument args)
        {
            this.CleanupAfterMovingToHomePosition();

            SetLastErrorMessage(args.ErrorText);
            WorkflowStateMachine.Fire(PurgeTrigger.HardwareError);
        }

        private void OnMoveToHomeAborted(EmptyEventArgument args)
        {
            this.CleanupAfterMovingToHomePosition();
            
            WorkflowStateMachine.Fire(PurgeTrigger.PurgeAborted);
        }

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
            WorkflowStateMachine.Fire(PurgeTrigger.HardwareError);
        }

        private void OnPurgeEnd(EmptyEventArgument arg)
        {
            this.CleanupAfterPurge();
            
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
                int purgeTime = MaintenanceService.Purge();
                InitializeProgressTimer(purgeTime, true);
            }
            catch (WelreviaUserException ex)
            {
                this.CleanupAfterPurge();
   
                base.GetLogger().Log(LogCategory.Error, ex);
                this.SetLastErrorMessage(ex.Message);
                WorkflowStateMachine.Fire(PurgeTrigger.HardwareError);
            }
            catch (WelreviaException ex)
            {
                this.CleanupAfterPurge();

                base.GetLogger().Log(LogCategory.Error, ex);
                this.SetLastErrorMessage(Resources.Messages.MaintenanceWorkflows_UnexpectedError);
                WorkflowStateMachine.Fire(PurgeTrigger.HardwareError);
            }
            catch (Exception)
            {
                this.CleanupAfterPurge();
                throw;
            }
        }

        private PurgeState OnStartPurgeWorkflow()
        {
            if (HardwareStatusController.IsCartridgeInserted())
            {
                if (HardwareStatusController.GetInstrumentStatus().CartridgeLatched)
                {
                    return PurgeState.Homing;
                }
                return PurgeState.Latching;
            }
            return PurgeState.PurgeCartridgeNotYetInserted;
        }

        private PurgeState OnInsertCartridge()
        {
            if (HardwareStatusController.IsCartridgeInserted())
            {
                if (HardwareStatusController.GetInstrumentStatus().CartridgeLatched)
                {
                    return PurgeState.Homing;
                }
                else
                {
                    return PurgeState.Latching;
                }
            }
            return PurgeState.CanceledDueToNoCartridge;
        }
        #endregion

        #region IWorkflowController
        /// <summary>
        /// Inits the state machine with states and transitions
        /// </summary>
        protected override void InitializeStateMachine()
        {
            WorkflowStateMachine = new StateMachine<PurgeState, PurgeTrigger>(PurgeState.StartPurgeWorkflow);

            //Start Purge
            WorkflowStateMachine.Configure(PurgeState.StartPurgeWorkflow)
                                .OnEntry(() => AddToCurrentPath(PurgeState.StartPurgeWorkflow))
                                .PermitDynamic(PurgeTrigger.StartPurgeWorkflow, OnStartPurgeWorkflow)
                                .OnExit(() =>GetLogger().Log(LogLevel.Info, LogCategory.Notice, Resources.LogMessages.PurgeController_IVD_PurgeStarted));
            //Cartridge not yet inserted
            WorkflowStateMachine.Configure(PurgeState.PurgeCartridgeNotYetInserted)
                                .OnEntry(() => AddToCurrentPath(PurgeState.PurgeCartridgeNotYetInserted))
                                .PermitDynamic(PurgeTrigger.CartridgeInserted, OnInsertCartridge)
                                .Permit(PurgeTrigger.CancelPurge, PurgeState.PurgeCanceled);

            //Latching
            WorkflowStateMachine.Configure(PurgeState.Latching)
                                .OnEntry(() =>
                                {
                                    AddToCurrentPath(PurgeState.Latching);
                                    StartLatch();
                                })
                                .Permit(PurgeTrigger.LatchingFinished, PurgeState.Homing)
                                .Permit(PurgeTrigger.LatchingAborted, PurgeState.PurgeHardwareError);


            //Homing
            WorkflowStateMachine.Configure(PurgeState.Homing)
                                .OnEntry(() =>
                                {
                                    AddToCurrentPath(PurgeState.Homing);
                                    StartMoveToHome();
                                })
                                .Permit(PurgeTrigger.StartPurgeWorkflow, PurgeState.PurgeExecution)
                                .Permit(PurgeTrigger.PurgeAborted, PurgeState.PurgeAborted)
                                .Permit(PurgeTrigger.HardwareError, PurgeState.PurgeHardwareError);

            //Purge Execution
            WorkflowStateMachine.Configure(PurgeState.PurgeExecution)
                                .OnEntry(() =>
                                {
                                    AddToCurrentPath(PurgeState.PurgeExecution);
                                    StartPurge();
                                })
                                .Permit(PurgeTrigger.PurgeFinished, PurgeState.PurgeSucceeded)
                                .Permit(PurgeTrigger.PurgeAborted, PurgeState.PurgeAborted)
                                .Permit(PurgeTrigger.HardwareError, PurgeState.PurgeHardwareError);

            //Purge Succeeded
            WorkflowStateMachine.Configure(PurgeState.PurgeSucceeded)
                                .OnEntry(() =>
                                {
                                    AddToCurrentPath(PurgeState.PurgeSucceeded);
                                    GetLogger().Log(LogLevel.Info, LogCategory.Notice, Resources.LogMessages.PurgeController_IVD_PurgeSucceeded);
                                });

            //Process Error
            WorkflowStateMachine.Configure(PurgeState.PurgeHardwareError)
                                .OnEntry(() =>
                                {
                                    AddToCurrentPathAsError(PurgeState.PurgeHardwareError);
                                    GetLogger().Log(LogLevel.Info, LogCategory.Notice, Resources.LogMessages.PurgeController_IVD_PurgeError); 
                                });
 
            //Purge Aborted
            WorkflowStateMachine.Configure(PurgeState.PurgeAborted)
                                .OnEntry(() =>
                                    {
                                        AddToCurrentPathAsError(PurgeState.PurgeAborted);
                                        GetLogger().Log(LogLevel.Info, LogCategory.Notice, Resources.LogMessages.PurgeController_IVD_PurgeAborted);
                                    });


            //No cartridge
            WorkflowStateMachine.Configure(PurgeState.CanceledDueToNoCartridge)
                                .OnEntry(() => 
                                {
                                    AddToCurrentPath(PurgeState.CanceledDueToNoCartridge);
                                    GetLogger().Log(LogLevel.Info, LogCategory.Notice, Resources.LogMessages.PurgeController_IVD_PurgeFailureNoCartridgeInserted);
                                });
            WorkflowStateMachine.Configure(PurgeState.PurgeCanceled)
                                .OnEntry(() =>
                                    {
                                        AddToCurrentPath(PurgeState.PurgeCanceled);
                                        GetLogger().Log(LogLevel.Info, LogCategory.Notice, Resources.LogMessages.PurgeController_IVD_PurgeCanceled);
                                    });
            AddToCurrentPath(PurgeState.StartPurgeWorkflow);
        }

        /// <summary>
        /// Gets the inital workflow states
        /// </summary>
        /// <returns>The initial workflow states</returns>
        protected override IEnumerable<PurgeState> InitialStates
        { 
            get
            {
                yield return PurgeState.StartPurgeWorkflow;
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
                yield return PurgeState.PurgeSucceeded;
                yield return PurgeState.CanceledDueToNoCartridge;
                yield return PurgeState.PurgeAborted;
                yield return PurgeState.PurgeCanceled;
                yield return PurgeState.PurgeHardwareError;
            }
        }
        #endregion

        #region IWorkflowController Reset
        protected override void OnRestartWorkflow()
        {
            this.CleanupAfterPurge();
            this.CleanupAfterMovingToHomePosition();
            this.CleanupAfterLatch();
        }
        #endregion
    }
}

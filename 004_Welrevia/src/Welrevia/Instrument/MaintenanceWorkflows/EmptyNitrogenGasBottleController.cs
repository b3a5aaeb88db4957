using System;
using System.Collections.Generic;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Welrevia.Infrastructure;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Events.Maintenance;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.Instrument.Resources;
using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;
using Welrevia.Utility;
using Welrevia.Utility.Exceptions;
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
            InitializeStateMachine();
        }
        #endregion

        #region IWorkflowController<EmptyNitrogenGasBottleState,EmptyNitrogenGasBottleTrigger> members

        protected override void InitializeStateMachine()
        {
            // Define the workflow states
            WorkflowStateMachine = new StateMachine<EmptyNitrogenGasBottleState, EmptyNitrogenGasBottleTrigger>(EmptyNitrogenGasBottleState.Init);

            // Configure the Init state
            WorkflowStateMachine.Configure(EmptyNitrogenGasBottleState.Init)
                .OnEntry(() =>
                {
                    HistoryPath.Clear();
                    AddToCurrentPath(EmptyNitrogenGasBottleState.Init);
                })
                .PermitDynamic(EmptyNitrogenGasBottleTrigger.EmptyNitrogenGasBottleInit,
                               OnStartEmptyNitrogenGasBottleWorkflow)
                .OnExit(() => GetLogger().Log(LogLevel.Info, LogCategory.Info, LogMessages.EmptyNitrogenGasBottleController_IVD_EmptyN2BottleStarted));

            // Configure the InitStage2 state
            WorkflowStateMachine.Configure(EmptyNitrogenGasBottleState.InitStage2)
                .OnEntry(() =>
                {
                    AddToCurrentPath(EmptyNitrogenGasBottleState.InitStage2);
                    StartUnlatch();
                })
                .Permit(EmptyNitrogenGasBottleTrigger.UnlatchFinished, EmptyNitrogenGasBottleState.IsRemoveCartridgeToAlowN2BottleEmptyingQuestionSent)
                .Permit(EmptyNitrogenGasBottleTrigger.UnlatchFailed, EmptyNitrogenGasBottleState.Error);

            // Configure the IsRemoveCartridgeToAlowN2BottleEmptyingQuestionSent state
            WorkflowStateMachine.Configure(EmptyNitrogenGasBottleState.IsRemoveCartridgeToAlowN2BottleEmptyingQuestionSent)
                .OnEntry(() => AddToCurrentPath(EmptyNitrogenGasBottleState.IsRemoveCartridgeToAlowN2BottleEmptyingQuestionSent))
                .PermitDynamic(EmptyNitrogenGasBottleTrigger.IsRemoveCartridgeToAlowN2BottleEmptyingQuestionAnswered, OnRemoveCartridge)
                .Permit(EmptyNitrogenGasBottleTrigger.IVDEmptyNitrogenGasBottleErrorQuestionSent, EmptyNitrogenGasBottleState.Cancel);

            // Configure the InitStage3 state
            WorkflowStateMachine.Configure(EmptyNitrogenGasBottleState.InitStage3)
                .OnEntry(() =>
                {
                    AddToCurrentPath(EmptyNitrogenGasBottleState.InitStage3);
                    StartEmptyNitrogenGasBottle();
                })
                .Permit(EmptyNitrogenGasBottleTrigger.EmptyNitrogenGasBottleFinished, EmptyNitrogenGasBottleState.Finished)
                .Permit(EmptyNitrogenGasBottleTrigger.EmptyNitrogenGasBottleAborted, EmptyNitrogenGasBottleState.Aborted)
                .Permit(EmptyNitrogenGasBottleTrigger.EmptyNitrogenGasBottleFailed, EmptyNitrogenGasBottleState.Error);

            // Configure the Finished state
            WorkflowStateMachine.Configure(EmptyNitrogenGasBottleState.Finished)
                .OnEntry(() =>
                {
                    AddToCurrentPath(EmptyNitrogenGasBottleState.Finished);
                    GetLogger().Log(LogLevel.Info, LogCategory.Info,
                                    LogMessages.EmptyNitrogenGasBottleController_IVD_EmptyN2BottleSucceeded);
                });

            // Configure the IVDEmptyNitrogenGasBottleErrorQuestionSent state
            WorkflowStateMachine.Configure(EmptyNitrogenGasBottleState.IVDEmptyNitrogenGasBottleErrorQuestionSent)
                .OnEntry(() =>
                             {
                                 AddToCurrentPath(EmptyNitrogenGasBottleState.IVDEmptyNitrogenGasBottleErrorQuestionSent);
                                 GetLogger().Log(LogLevel.Info, LogCategory.Info, LogMessages.EmptyNitrogenGasBottleController_IVD_EmptyN2BottleFailedCartridgeWasNotRemoved);
                             });

            // Configure the Error state
            WorkflowStateMachine.Configure(EmptyNitrogenGasBottleState.Error)
                .OnEntry(() =>
                {
                    AddToCurrentPathAsError(EmptyNitrogenGasBottleState.Error);
                    GetLogger().Log(LogLevel.Info, LogCategory.Info,
                                    LogMessages.EmptyNitrogenGasBottleController_IVD_EmptyN2BottleError);
                });

            // Configure the Aborted state
            WorkflowStateMachine.Configure(EmptyNitrogenGasBottleState.Aborted)
                .OnEntry(() =>
                {
                    AddToCurrentPath(EmptyNitrogenGasBottleState.Aborted);
                    GetLogger().Log(LogLevel.Info, LogCategory.Info, LogMessages.EmptyNitrogenGasBottleController_IVD_EmptyN2BottleAborted);
                });

            // Configure the Cancel state
            WorkflowStateMachine.Configure(EmptyNitrogenGasBottleState.Cancel)
                .OnEntry(() => {
                    AddToCurrentPath(EmptyNitrogenGasBottleState.Cancel);
                    GetLogger().Log(LogLevel.Info, LogCategory.Info, LogMessages.EmptyNitrogenGasBottleController_IVD_EmptyN2BottleCanceled);
                });

            AddToCurrentPath(EmptyNitrogenGasBottleState.Init);
        }

        protected override IEnumerable<EmptyNitrogenGasBottleState> InitialStates
        {
            get
            {
                yield return EmptyNitrogenGasBottleState.Init;
            }
        }

        protected override IEnumerable<EmptyNitrogenGasBottleState> FinalStates
        {
            get
            {
                yield return EmptyNitrogenGasBottleState.Finished;
                yield return EmptyNitrogenGasBottleState.Cancel;
                yield return EmptyNitrogenGasBottleState.Aborted;
                yield return EmptyNitrogenGasBottleState.Error;
                yield return EmptyNitrogenGasBottleState.IVDEmptyNitrogenGasBottleErrorQuestionSent;
            }
        }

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

        private IEventAggregator _eventAggregator;

        #endregion

        #region Properties
        /// <summary>
        /// Retrieve the event aggregator from the container
        /// </summary>
        private IEventAggregator EventAggregator
        {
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
            ResetProgressTimer();
        }

        /// <summary>
        /// Handle completion of the OpenPurgeValve method
        /// </summary>
        private void OnOpenPurgeValveEndEvent(EmptyEventArgument args)
        {
            CleanupAfterPurge();
            WorkflowStateMachine.Fire(EmptyNitrogenGasBottleTrigger.EmptyNitrogenGasBottleFinished);
        }

        /// <summary>
        /// Handle error event raised by the Open Purge Valve operation
        /// </summary>
        private void OnOpenPurgeValveError(MaintenanceErrorEventArgument args)
        {
            CleanupAfterPurge();
            SetLastErrorMessage(args.ErrorText);
            WorkflowStateMachine.Fire(EmptyNitrogenGasBottleTrigger.EmptyNitrogenGasBottleFailed);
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
            EventAggregator.GetEvent<OpenPurgeValveEndEvent>().Subscribe(OnOpenPurgeValveEndEvent);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Subscribe(OnOpenPurgeValveError);
            EventAggregator.GetEvent<AbortExecutionEndEvent>().Subscribe(OnOpenPurgeValveAborted);

            try
            {
                var estimatedTime = MaintenanceService.EmptyN2Bottle();

                // Initialize the Workflow timer
                InitializeProgressTimer(estimatedTime, true);
            }
            catch (WelreviaUserException e)
            {
                CleanupAfterPurge();
                GetLogger().Log(LogCategory.Exception, e);
                SetLastErrorMessage(e.Message);
                WorkflowStateMachine.Fire(EmptyNitrogenGasBottleTrigger.EmptyNitrogenGasBottleFailed);
            }
            catch(WelreviaException e)
            {
                CleanupAfterPurge();
                GetLogger().Log(LogCategory.Exception, e);
                SetLastErrorMessage(Messages.MaintenanceWorkflows_UnexpectedError);
                WorkflowStateMachine.Fire(EmptyNitrogenGasBottleTrigger.EmptyNitrogenGasBottleFailed);
            }
            catch(Exception)
            {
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
            EventAggregator.GetEvent<UnlatchCartridgeEndEvent>().Unsubscribe(OnUnlatchCartridgeEnd);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnUnlatchCartridgeError);
            ResetProgressTimer();
        }

        /// <summary>
        /// Handle the event raised when Unlatch Cartridge operation completes successfully
        /// </summary>
        private void OnUnlatchCartridgeEnd(EmptyEventArgument empty)
        {
            CleanupAfterUnlatch();
            WorkflowStateMachine.Fire(EmptyNitrogenGasBottleTrigger.UnlatchFinished);
        }

        /// <summary>
        /// Handle error event raised by Unlatch Cartridge operation
        /// </summary>
        private void OnUnlatchCartridgeError(MaintenanceErrorEventArgument args)
        {
            CleanupAfterUnlatch();
            SetLastErrorMessage(args.ErrorText);
            WorkflowStateMachine.Fire(EmptyNitrogenGasBottleTrigger.UnlatchFailed);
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
                MaintenanceService.UnlatchCartridge();
            }
            catch (Exception)
            {
                CleanupAfterUnlatch();
                WorkflowStateMachine.Fire(EmptyNitrogenGasBottleTrigger.UnlatchFailed);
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
            return HardwareStatusController.IsCartridgeInserted() ? EmptyNitrogenGasBottleState.IVDEmptyNitrogenGasBottleErrorQuestionSent : EmptyNitrogenGasBottleState.InitStage3;
        }

        /// <summary>
        /// User requested Empty Nitrogen Gas Bottle workflow execution
        /// </summary>
        /// <returns></returns>
        private EmptyNitrogenGasBottleState OnStartEmptyNitrogenGasBottleWorkflow()
        {
            if (!HardwareStatusController.IsCartridgeInserted())
            {
                return EmptyNitrogenGasBottleState.InitStage3; // Skip to purge
            }

            // If cartridge is still latched, go for unlatch first, otherwise ask to remove it
            return HardwareStatusController.GetInstrumentStatus().CartridgeLatched
                        ? EmptyNitrogenGasBottleState.InitStage2
                        : EmptyNitrogenGasBottleState.IsRemoveCartridgeToAlowN2BottleEmptyingQuestionSent;
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.InterceptionExtension;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Events.Maintenance;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.Instrument.Resources;
using Welrevia.ObjectModel.Models.SystemCheck;
using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;
using Welrevia.Utility;
using Welrevia.Utility.Exceptions;
using Welrevia.Utility.Logging;
using Stateless;
using Welrevia.Infrastructure.Utils;
using Welrevia.Utility.Collections;

namespace Welrevia.Instrument.SystemCheckWorkflows
{
    /// <summary>
    /// Contains the controller for the MovementCheck Workflow
    /// </summary>
    public sealed class MovementCheckController : WorkflowControllerBase<MovementCheckState, MovementCheckTrigger>, IMovementCheckController
    {
        #region properties
        private IHardwareStatusController _hwStatusController;
        private IEventAggregator _eventAggregator;
        private IMaintenanceService _maintenanceService;
        private ITestService _testService;

        /// <summary>
        /// Gets or sets the result.
        /// </summary>
        /// <value>
        /// The result.
        /// </value>
        public MovementCheck Result
        {
            [Tag("ServiceCall")]
            get;
            private set;
        }
        #endregion
        #region constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="MovementCheckController"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public MovementCheckController(IUnityContainer container)
            : base(container)
        {
            InitializeStateMachine();
        }
        #endregion

        #region services
        private IEventAggregator EventAggregator
        {
            get
            {
                if (_eventAggregator == null)
                {
                    _eventAggregator = Container.Resolve<IEventAggregator>();
                }
                return _eventAggregator;
            }
        }

        /// <summary>
        /// Gets the hardware monitor controller.
        /// </summary>
        /// <value>
        /// The hardware monitor controller.
        /// </value>
        private IHardwareStatusController HwStatusController
        {
            get
            {
                if (_hwStatusController == null)
                {
                    _hwStatusController = Container.Resolve<IHardwareStatusController>();
                }
                return _hwStatusController;
            }
        }

        /// <summary>
        /// Gets the TestService.
        /// </summary>
        /// <value>The TestService.</value>
        private ITestService TestService
        {
            get
            {
                if (_testService == null)
                {
                    _testService = Container.Resolve<ITestService>();
                }
                return _testService;
            }
        }

        /// <summary>
        /// Gets the maintenance service.
        /// </summary>
        /// <value>
        /// The maintenance service.
        /// </value>
        private IMaintenanceService MaintenanceService
        {
            get
            {
                if (_maintenanceService == null)
                {
                    _maintenanceService = Container.Resolve<IMaintenanceService>();
                }
                return _maintenanceService;
            }
        }
        #endregion


        #region Transition events

        private MovementCheckState OnMovementCheckFinished()
        {
            if (Result != null)
            {
                return Result.MovementCheckOk ? MovementCheckState.IVD_MovementCheckSucceeded : MovementCheckState.IVD_MovementCheckFailed;
            }

            return MovementCheckState.IVD_MovementCheckFailed;
        }
        #endregion

        #region Trigger events

        /// <summary>
        /// Start unlatching of the cartridge.
        /// Unsubscribes from unlatching events even if the operation is aborted by an unexpected exception.
        /// </summary>
        private void UnlatchCartridge()
        {
            //Add Events subscriptions
            EventAggregator.GetEvent<UnlatchCartridgeEndEvent>().Subscribe(OnUnlatchCartridgeEnd);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Subscribe(OnUnlatchCartridgeError);

            try
            {
                // start Unlatching Sequence
                MaintenanceService.UnlatchCartridge();
            }
            catch (WelreviaUserException ex)
            {
                CleanupAfterUnlatch();
                GetLogger().Log(LogCategory.Error, ex);
                //Set the attention message
                SetLastErrorMessage(ex.Message);
                //fire error trigger
                WorkflowStateMachine.Fire(MovementCheckTrigger.Exception);
            }
            catch (WelreviaException ex)
            {
                CleanupAfterUnlatch();
                GetLogger().Log(LogCategory.Error, ex);
                //Set the attention message
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                //fire error trigger
                WorkflowStateMachine.Fire(MovementCheckTrigger.Exception);
            }
            catch (Exception)
            {
                CleanupAfterUnlatch();
                //rethrow
                throw;
            }
        }

        /// <summary>
        /// Called when unlatch cartridge finished.
        /// </summary>
        /// <param name="empty">The empty.</param>
        private void OnUnlatchCartridgeEnd(EmptyEventArgument empty)
        {
            CleanupAfterUnlatch();
            WorkflowStateMachine.Fire(MovementCheckTrigger.UnlatchOk);
        }

        /// <summary>
        /// Called when there is an error during maintenance. Propagates to GUI.
        /// </summary>
        /// <param name="args">The args.</param>
        private void OnUnlatchCartridgeError(MaintenanceErrorEventArgument args)
        {
            CleanupAfterUnlatch();
            //Set the attention message
            SetLastErrorMessage(args.ErrorText);
            //fire error trigger
            WorkflowStateMachine.Fire(MovementCheckTrigger.Exception);
        }

        /// <summary>
        /// Abort the unlatching process if it's still ongoing.
        /// </summary>
        private void CleanupAfterUnlatch()
        {
            //Remove Events subscriptions
            EventAggregator.GetEvent<UnlatchCartridgeEndEvent>().Unsubscribe(OnUnlatchCartridgeEnd);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnUnlatchCartridgeError);
            ResetProgressTimer();
        }

        /// <summary>
        /// Start movement check and prepare an expected end date.
        /// Unsubscribes from movement check events even if the operation is aborted by an unexpected exception.
        /// </summary>
        private void StartMovementCheck()
        {
            //Add Event Subscriptions
            EventAggregator.GetEvent<MovementCheckEndEvent>().Subscribe(OnMovementCheckEndEvent);
            EventAggregator.GetEvent<MovementCheckResultEvent>().Subscribe(OnMovementCheckResultEvent);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Subscribe(OnMovementCheckError);
            EventAggregator.GetEvent<AbortExecutionEndEvent>().Subscribe(OnMovementCheckAborted);

            try
            {
                var durationInSeconds = TestService.MovementCheck();
                InitializeProgressTimer(durationInSeconds, true);
            }
            catch (WelreviaUserException ex)
            {
                CleanupAfterMovementCheck();
                GetLogger().Log(LogCategory.Error, ex);
                //Set the attention message
                SetLastErrorMessage(ex.Message);
                //fire error trigger
                WorkflowStateMachine.Fire(MovementCheckTrigger.Exception);
            }
            catch (WelreviaException ex)
            {
                CleanupAfterMovementCheck();
                GetLogger().Log(LogCategory.Error, ex);
                //Set the attention message
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                //fire error trigger
                WorkflowStateMachine.Fire(MovementCheckTrigger.Exception);
            }
            catch (Exception)
            {
                CleanupAfterMovementCheck();
                //rethrow
                throw;
            }
        }

        /// <summary>
        /// Called when movement check finished with Result.
        /// </summary>
        /// <param name="arg">The arg.</param>
        private void OnMovementCheckResultEvent(MovementCheckResultEventArgument arg)
        {
            WorkflowStateMachine.Fire(MovementCheckTrigger.PartialResultMovementCheck);
            HistoryPath.Last().CanAbort = true;
            HistoryPath.Last().Data = arg;
        }

        /// <summary>
        /// Called when magnetic head movement check finished..
        /// </summary>
        /// <param name="arg">The arg.</param>
        private void OnMovementCheckEndEvent(SystemTestEventArgument arg)
        {
            CleanupAfterMovementCheck();
            Result = arg.SystemTest.MovementCheck;
            WorkflowStateMachine.Fire(MovementCheckTrigger.MovementCheckCompleted);
        }

        /// <summary>
        /// Called when movement check is aborted.
        /// </summary>
        /// <param name="args">The args.</param>
        private void OnMovementCheckAborted(EmptyEventArgument args)
        {
            CleanupAfterMovementCheck();
            WorkflowStateMachine.Fire(MovementCheckTrigger.Abort);
        }

        /// <summary>
        /// Called when there is an error during maintenance.
        /// </summary>
        /// <param name="arg">The arg.</param>
        private void OnMovementCheckError(MaintenanceErrorEventArgument arg)
        {
            CleanupAfterMovementCheck();
            //Set the attention message
            SetLastErrorMessage(arg.ErrorText);
            //fire error trigger
            WorkflowStateMachine.Fire(MovementCheckTrigger.Exception);
        }

        /// <summary>
        /// Abort the movement check process if this method is called while it's still ongoing.
        /// </summary>
        private void CleanupAfterMovementCheck()
        {
            //Remove Subscription
            EventAggregator.GetEvent<MovementCheckEndEvent>().Unsubscribe(OnMovementCheckEndEvent);
            EventAggregator.GetEvent<MovementCheckResultEvent>().Unsubscribe(OnMovementCheckResultEvent);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnMovementCheckError);
            EventAggregator.GetEvent<AbortExecutionEndEvent>().Unsubscribe(OnMovementCheckAborted);
            ResetProgressTimer();
        }
        #endregion

        #region Guards events

        /// <summary>
        /// Checks if Cartridge is inserted and it's latched, or movement check can be performed.
        /// </summary>
        /// <returns>state</returns>
        private MovementCheckState PermitDynamicStartPrepareMovementCheck()
        {
            try
            {
                //Cartridge inserted?
                if (HwStatusController.IsCartridgeInserted())
                {
                    return HwStatusController.GetInstrumentStatus().CartridgeLatched
                               ? MovementCheckState.IVD_UnlatchCartridge
                               : MovementCheckState.IVD_ConfirmCartridgeRemoved;
                }
                else //No cartridge inserted
                {
                    return MovementCheckState.IVD_MovementCheck;
                }
            }
            catch (WelreviaException ex)
            {
                GetLogger().Log(LogCategory.Error, ex);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                return MovementCheckState.IVD_Error;
            }
        }

        /// <summary>
        /// Checks if cartridge has been removed. If not, the movement check procedure will not start.
        /// </summary>
        /// <returns>state</returns>
        private MovementCheckState PermitDynamicConfirmCartridgeRemoved()
        {
            try
            {
                switch (TestService.IsCartridgeInserted())
                {
                    case true:
                        return MovementCheckState.IVD_CartridgeNotRemovedError;
                    default:
                        return MovementCheckState.IVD_MovementCheck;
                }
            }
            catch (WelreviaException ex)
            {
                GetLogger().Log(LogCategory.Error, ex);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                return MovementCheckState.IVD_Error;
            }
        }
        #endregion


        #region State machine control methods

        /// <summary>
        /// Initializes the state machine.
        /// </summary>
        protected override void InitializeStateMachine()
        {
                       WorkflowStateMachine = new StateMachine<MovementCheckState, MovementCheckTrigger>(MovementCheckState.IVD_MovementCheckStarted);
                        WorkflowStateMachine.Configure(MovementCheckState.IVD_MovementCheckStarted)
                            .PermitDynamic(MovementCheckTrigger.StartMovementCheck, PermitDynamicStartPrepareMovementCheck)
                            .OnEntry(() => AddToCurrentPath(MovementCheckState.IVD_MovementCheckStarted))
                            .OnExit(() => GetLogger().Log(LogLevel.Debug, LogCategory.Info, LogMessages.MovementCheckController_IVD_MovementCheckStarted));

                        WorkflowStateMachine.Configure(MovementCheckState.IVD_UnlatchCartridge)
                            .Permit(MovementCheckTrigger.UnlatchOk, MovementCheckState.IVD_ConfirmCartridgeRemoved)
                            .Permit(MovementCheckTrigger.Exception, MovementCheckState.IVD_Error)
                            .OnEntry(() => AddToCurrentPath(MovementCheckState.IVD_UnlatchCartridge))
                            .OnEntryFrom(MovementCheckTrigger.StartMovementCheck, UnlatchCartridge);

                        WorkflowStateMachine.Configure(MovementCheckState.IVD_ConfirmCartridgeRemoved)
                            .PermitDynamic(MovementCheckTrigger.UnlatchOk, PermitDynamicConfirmCartridgeRemoved)
                            .Permit(MovementCheckTrigger.Abort, MovementCheckState.IVD_Aborted)
                            .OnEntry(() => AddToCurrentPath(MovementCheckState.IVD_ConfirmCartridgeRemoved));

                        WorkflowStateMachine.Configure(MovementCheckState.IVD_CartridgeNotRemovedError)
                            .OnEntry(() => AddToCurrentPath(MovementCheckState.IVD_CartridgeNotRemovedError));

                        WorkflowStateMachine.Configure(MovementCheckState.IVD_MovementCheck)
                            .Permit(MovementCheckTrigger.Exception, MovementCheckState.IVD_Error)
                            .Permit(MovementCheckTrigger.Abort, MovementCheckState.IVD_Aborted)
                            .PermitDynamic(MovementCheckTrigger.MovementCheckCompleted, OnMovementCheckFinished)
                            .OnEntry(() => AddToCurrentPath(MovementCheckState.IVD_MovementCheck))
                            .OnEntryFrom(MovementCheckTrigger.StartMovementCheck, StartMovementCheck)
                            .OnEntryFrom(MovementCheckTrigger.CartridgeRemoved, StartMovementCheck)
                            .OnEntryFrom(MovementCheckTrigger.UnlatchOk, StartMovementCheck);

                        WorkflowStateMachine.Configure(MovementCheckState.IVD_MovementCheckSucceeded)
                            .OnEntry(() =>
                            {
                                AddToCurrentPath(MovementCheckState.IVD_MovementCheckSucceeded);
                                GetLogger().Log(LogLevel.Debug, LogCategory.Info, LogMessages.MovementCheckController_IVD_MovementCheckSucceeded);
                            });

                        WorkflowStateMachine.Configure(MovementCheckState.IVD_Aborted)
                            .OnEntry(() =>
                            {
                                AddToCurrentPath(MovementCheckState.IVD_Aborted);
                                GetLogger().Log(LogLevel.Debug, LogCategory.Info, LogMessages.MovementCheckController_IVD_MovementCheckCanceled);
                            });

                        WorkflowStateMachine.Configure(MovementCheckState.IVD_Error)
                            .OnEntry(() =>
                            {
                                AddToCurrentPathAsError(MovementCheckState.IVD_Error);
                                GetLogger().Log(LogLevel.Debug, LogCategory.Info, LogMessages.MovementCheckController_IVD_MovementCheckError);
                            });

                        WorkflowStateMachine.Configure(MovementCheckState.IVD_MovementCheckFailed)
                            .OnEntry(() =>
                            {
                                AddToCurrentPath(MovementCheckState.IVD_MovementCheckFailed);
                                GetLogger().Log(LogLevel.Debug, LogCategory.Info, LogMessages.MovementCheckController_IVD_MovementCheckFailed);
                            });
 

            //We need to make sure that all Controllers have the same initial history path state
            HistoryPath.Clear();
            Result = new MovementCheck { MovementCheckOk = false };
            AddToCurrentPath(MovementCheckState.IVD_MovementCheckStarted);
        }

        /// <summary>
        /// Gets the final states.
        /// </summary>
        /// <value>
        /// The final states.
        /// </value>
        protected override IEnumerable<MovementCheckState> FinalStates
        {
            get
            {
                yield return MovementCheckState.IVD_MovementCheckSucceeded;
                yield return MovementCheckState.IVD_MovementCheckFailed;
                yield return MovementCheckState.IVD_Error;
                yield return MovementCheckState.IVD_Aborted;
                yield return MovementCheckState.IVD_CartridgeNotRemovedError;
            }
        }
        /// <summary>
        /// Gets the initial states.
        /// </summary>
        /// <value>
        /// The initial states.
        /// </value>
        protected override IEnumerable<MovementCheckState> InitialStates
        {
            get
            {
                yield return MovementCheckState.IVD_MovementCheckStarted;
            }
        }

        /// <summary>
        /// Called when [restart workflow].
        /// </summary>
        protected override void OnRestartWorkflow()
        {
            CleanupAfterUnlatch();
            CleanupAfterMovementCheck();
        }
        #endregion
    }
}

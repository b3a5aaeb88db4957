using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Unity;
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
                return Result.MovementCheckOk ? MovementCheckState.Success : MovementCheckState.Failure;
            }

            return MovementCheckState.Failure;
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
                GetLogger().Log(LogCategory.Exception, ex);
                //Set the attention message
                SetLastErrorMessage(ex.Message);
                //fire error trigger
                WorkflowStateMachine.Fire(MovementCheckTrigger.MovementCheckError);
            }
            catch (WelreviaException ex)
            {
                CleanupAfterUnlatch();
                GetLogger().Log(LogCategory.Exception, ex);
                //Set the attention message
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                //fire error trigger
                WorkflowStateMachine.Fire(MovementCheckTrigger.MovementCheckError);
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
            WorkflowStateMachine.Fire(MovementCheckTrigger.Unlatch);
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
            WorkflowStateMachine.Fire(MovementCheckTrigger.MovementCheckError);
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
                GetLogger().Log(LogCategory.Exception, ex);
                //Set the attention message
                SetLastErrorMessage(ex.Message);
                //fire error trigger
                WorkflowStateMachine.Fire(MovementCheckTrigger.MovementCheckError);
            }
            catch (WelreviaException ex)
            {
                CleanupAfterMovementCheck();
                GetLogger().Log(LogCategory.Exception, ex);
                //Set the attention message
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                //fire error trigger
                WorkflowStateMachine.Fire(MovementCheckTrigger.MovementCheckError);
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
            WorkflowStateMachine.Fire(MovementCheckTrigger.NewResult);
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
            WorkflowStateMachine.Fire(MovementCheckTrigger.MovingToPositionFinished);
        }

        /// <summary>
        /// Called when movement check is aborted.
        /// </summary>
        /// <param name="args">The args.</param>
        private void OnMovementCheckAborted(EmptyEventArgument args)
        {
            CleanupAfterMovementCheck();
            WorkflowStateMachine.Fire(MovementCheckTrigger.MovementCheckCancel);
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
            WorkflowStateMachine.Fire(MovementCheckTrigger.MovementCheckError);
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
                               ? MovementCheckState.Unlatching
                               : MovementCheckState.RemoveCartridgeRequest;
                }
                else //No cartridge inserted
                {
                    return MovementCheckState.WaitingForHome;
                }
            }
            catch (WelreviaException ex)
            {
                GetLogger().Log(LogCategory.Exception, ex);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                return MovementCheckState.Error;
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
                        return MovementCheckState.FailureCartridgeNotRemoved;
                    default:
                        return MovementCheckState.WaitingForHome;
                }
            }
            catch (WelreviaException ex)
            {
                GetLogger().Log(LogCategory.Exception, ex);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                return MovementCheckState.Error;
            }
        }
        #endregion


        #region State machine control methods

        /// <summary>
        /// Initializes the state machine.
        /// </summary>
        protected override void InitializeStateMachine()
        {
                       WorkflowStateMachine = new StateMachine<MovementCheckState, MovementCheckTrigger>(MovementCheckState.Initial);
                        WorkflowStateMachine.Configure(MovementCheckState.Initial)
                            .PermitDynamic(MovementCheckTrigger.StartPrepareMovementCheck, PermitDynamicStartPrepareMovementCheck)
                            .OnEntry(() => AddToCurrentPath(MovementCheckState.Initial))
                            .OnExit(() => GetLogger().Log(LogLevel.Verbose, LogCategory.Ivd, LogMessages.MovementCheckController_IVD_MovementCheckStarted));

                        WorkflowStateMachine.Configure(MovementCheckState.Unlatching)
                            .Permit(MovementCheckTrigger.Unlatch, MovementCheckState.RemoveCartridgeRequest)
                            .Permit(MovementCheckTrigger.MovementCheckError, MovementCheckState.Error)
                            .OnEntry(() => AddToCurrentPath(MovementCheckState.Unlatching))
                            .OnEntryFrom(MovementCheckTrigger.StartPrepareMovementCheck, UnlatchCartridge);

                        WorkflowStateMachine.Configure(MovementCheckState.RemoveCartridgeRequest)
                            .PermitDynamic(MovementCheckTrigger.ConfirmCartridgeRemoved, PermitDynamicConfirmCartridgeRemoved)
                            .Permit(MovementCheckTrigger.MovementCheckCancel, MovementCheckState.Cancel)
                            .OnEntry(() => AddToCurrentPath(MovementCheckState.RemoveCartridgeRequest));

                        WorkflowStateMachine.Configure(MovementCheckState.FailureCartridgeNotRemoved)
                            .OnEntry(() => AddToCurrentPath(MovementCheckState.FailureCartridgeNotRemoved));

                        WorkflowStateMachine.Configure(MovementCheckState.WaitingForHome)
                            .Permit(MovementCheckTrigger.MovementCheckError, MovementCheckState.Error)
                            .Permit(MovementCheckTrigger.MovementCheckCancel, MovementCheckState.Cancel)
                            .PermitDynamic(MovementCheckTrigger.MovingToPositionFinished, OnMovementCheckFinished)
                            .PermitReentry(MovementCheckTrigger.NewResult)
                            .OnEntry(() => AddToCurrentPath(MovementCheckState.WaitingForHome))
                            .OnEntryFrom(MovementCheckTrigger.StartPrepareMovementCheck, StartMovementCheck)
                            .OnEntryFrom(MovementCheckTrigger.ConfirmCartridgeRemoved, StartMovementCheck)
                            .OnEntryFrom(MovementCheckTrigger.Unlatch, StartMovementCheck);

                        WorkflowStateMachine.Configure(MovementCheckState.Success)
                            .OnEntry(() =>
                            {
                                AddToCurrentPath(MovementCheckState.Success);
                                GetLogger().Log(LogLevel.Verbose, LogCategory.Ivd, LogMessages.MovementCheckController_IVD_MovementCheckSucceeded);
                            });

                        WorkflowStateMachine.Configure(MovementCheckState.Cancel)
                            .OnEntry(() =>
                            {
                                AddToCurrentPath(MovementCheckState.Cancel);
                                GetLogger().Log(LogLevel.Verbose, LogCategory.Ivd, LogMessages.MovementCheckController_IVD_MovementCheckCanceled);
                            });

                        WorkflowStateMachine.Configure(MovementCheckState.Error)
                            .OnEntry(() =>
                            {
                                AddToCurrentPathAsError(MovementCheckState.Error);
                                GetLogger().Log(LogLevel.Verbose, LogCategory.Ivd, LogMessages.MovementCheckController_IVD_MovementCheckError);
                            });

                        WorkflowStateMachine.Configure(MovementCheckState.Failure)
                            .OnEntry(() =>
                            {
                                AddToCurrentPath(MovementCheckState.Failure);
                                GetLogger().Log(LogLevel.Verbose, LogCategory.Ivd, LogMessages.MovementCheckController_IVD_MovementCheckFailed);
                            });
 

            //We need to make sure that all Controllers have the same initial history path state
            HistoryPath.Clear();
            Result = new MovementCheck { MovementCheckOk = false };
            AddToCurrentPath(MovementCheckState.Initial);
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
                yield return MovementCheckState.Success;
                yield return MovementCheckState.Failure;
                yield return MovementCheckState.Error;
                yield return MovementCheckState.Cancel;
                yield return MovementCheckState.FailureCartridgeNotRemoved;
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
                yield return MovementCheckState.Initial;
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

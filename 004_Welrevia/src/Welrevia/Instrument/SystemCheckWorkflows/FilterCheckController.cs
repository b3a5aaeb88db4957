namespace Welrevia.Instrument.SystemCheckWorkflows
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Microsoft.Practices.Unity;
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

        private FilterCheck _result;
        #endregion

        #region [Constructors]

        public FilterCheckController(IUnityContainer container)
            : base(container)
        {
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
            get { return _maintenanceService ?? (_maintenanceService = Container.Resolve<IMaintenanceService>()); }
        }

        #endregion

        /// <summary>
        /// Gets the result of service check.
        /// </summary>
        public FilterCheck Result
        {
            [Tag("ServiceCall")]
            get { return _result; }
        }

        #region Cartridge Purge

        private void StartCartridgePurge()
        {
            EventAggregator.GetEvent<OpenPurgeValveEndEvent>().Subscribe(OnPurgeEndEvent);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Subscribe(OnPurgeError);
            EventAggregator.GetEvent<AbortExecutionEndEvent>().Subscribe(OnPurgeAborted);

            try
            {
                int timeout = MaintenanceService.OpenPurgeValve();
                InitializeProgressTimer(timeout, true);
            }
            catch (WelreviaUserException que)
            {
                CleanupAfterPurge();
                GetLogger().Log(LogCategory.Exception, que);
                SetLastErrorMessage(que.Message);
                WorkflowStateMachine.Fire(FilterCheckTrigger.AbortFailed);
            }
            catch (WelreviaException qe)
            {
                CleanupAfterPurge();
                GetLogger().Log(LogCategory.Exception, qe);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                WorkflowStateMachine.Fire(FilterCheckTrigger.AbortFailed);
            }
            catch (Exception)
            {
                CleanupAfterPurge();
                throw;
            }
        }

        private void OnPurgeEndEvent(EmptyEventArgument empty)
        {
            CleanupAfterPurge();
            WorkflowStateMachine.Fire(FilterCheckTrigger.PurgeSuccess);
        }

        private void OnPurgeError(MaintenanceErrorEventArgument args)
        {
            CleanupAfterPurge();
            SetLastErrorMessage(args.ErrorText);
            WorkflowStateMachine.Fire(FilterCheckTrigger.ErrorDuringPurge);
        }

        private void OnPurgeAborted(EmptyEventArgument args)
        {
            CleanupAfterPurge();
            WorkflowStateMachine.Fire(FilterCheckTrigger.WorkflowAborted);
        }

        private void CleanupAfterPurge()
        {
            EventAggregator.GetEvent<OpenPurgeValveEndEvent>().Unsubscribe(OnPurgeEndEvent);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnPurgeError);
            EventAggregator.GetEvent<AbortExecutionEndEvent>().Unsubscribe(OnPurgeAborted);
            ResetProgressTimer();
        }

        #endregion

        #region Latch
        private void StartLatch()
        {
            EventAggregator.GetEvent<LatchCartridgeEndEvent>().Subscribe(OnLatchCartridgeEnd);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Subscribe(OnLatchCartridgeError);
            try
            {
                MaintenanceService.LatchCartridge();
            }
            catch (WelreviaUserException que)
            {
                CleanupAfterLatch();
                GetLogger().Log(LogCategory.Exception, que);
                SetLastErrorMessage(que.Message);
                WorkflowStateMachine.Fire(FilterCheckTrigger.ErrorDuringLatch);
            }
            catch (WelreviaException qe)
            {
                CleanupAfterLatch();
                GetLogger().Log(LogCategory.Exception, qe);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                WorkflowStateMachine.Fire(FilterCheckTrigger.ErrorDuringLatch);
            }
            catch (Exception)
            {
                CleanupAfterLatch();
                throw;
            }
        }

        private void OnLatchCartridgeEnd(EmptyEventArgument empty)
        {
            CleanupAfterLatch();
            WorkflowStateMachine.Fire(FilterCheckTrigger.LatchSuccess);
        }

        private void OnLatchCartridgeError(MaintenanceErrorEventArgument args)
        {
            CleanupAfterLatch();
            SetLastErrorMessage(args.ErrorText);
            WorkflowStateMachine.Fire(FilterCheckTrigger.ErrorDuringLatch);
        }

        private void CleanupAfterLatch()
        {
            EventAggregator.GetEvent<LatchCartridgeEndEvent>().Unsubscribe(OnLatchCartridgeEnd);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnLatchCartridgeError);
            ResetProgressTimer();
        }
        #endregion

        #region Unlatch
        private void StartUnlatch()
        {
            EventAggregator.GetEvent<UnlatchCartridgeEndEvent>().Subscribe(OnUnlatchCartridgeEnd);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Subscribe(OnUnlatchCartridgeError);

            try
            {
                MaintenanceService.UnlatchCartridge();
            }
            catch (WelreviaUserException que)
            {
                CleanupAfterUnlatch();
                GetLogger().Log(LogCategory.Exception, que);
                SetLastErrorMessage(que.Message);
                WorkflowStateMachine.Fire(FilterCheckTrigger.ErrorDuringUnlatch);
            }
            catch (WelreviaException qe)
            {
                CleanupAfterUnlatch();
                GetLogger().Log(LogCategory.Exception, qe);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                WorkflowStateMachine.Fire(FilterCheckTrigger.ErrorDuringUnlatch);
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
            WorkflowStateMachine.Fire(FilterCheckTrigger.UnlatchSuccess);
        }

        private void OnUnlatchCartridgeError(MaintenanceErrorEventArgument args)
        {
            CleanupAfterUnlatch();
            SetLastErrorMessage(args.ErrorText);
            WorkflowStateMachine.Fire(FilterCheckTrigger.ErrorDuringUnlatch);
        }

        private void CleanupAfterUnlatch()
        {
            EventAggregator.GetEvent<UnlatchCartridgeEndEvent>().Unsubscribe(OnUnlatchCartridgeEnd);
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnUnlatchCartridgeError);
            ResetProgressTimer();
        }
        #endregion

        protected override void OnRestartWorkflow()
        {
            CleanupAfterLatch();
            CleanupAfterUnlatch();
            CleanupAfterPurge();
        }

        #region [FilterCheckController events]

        private FilterCheckState OnStartFilterCheck()
        {
            try
            {
                if (HardwareStatusController.IsCartridgeInserted())
                {
                    if (HardwareStatusController.GetInstrumentStatus().CartridgeLatched)
                    {
                        return FilterCheckState.UnlatchCartridgeRequested;
                    }

                    return FilterCheckState.RemoveCartridgeRequested;
                }
                else
                {
                    if (HardwareStatusController.GetInstrumentStatus().CartridgeLatched)
                    {
                        return FilterCheckState.UnlatchCartridgeRequested;
                    }
                    else
                    {
                        return FilterCheckState.InsertTissueRequested;
                    }
                }
            }
            catch (WelreviaException qe)
            {
                GetLogger().Log(LogCategory.Exception, qe);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                return FilterCheckState.ErrorConfirmationRequested;
            }
        }

        private FilterCheckState OnRemoveTissue()
        {
            if (Result.LeakageNoiseHeard)
            {
                return FilterCheckState.GelInTissueConfirmationRequested;
            }
            else
            {
                return FilterCheckState.FilterCheckFailedConfirmationRequested;
            }
        }

        private FilterCheckState OnRemoveCartridge()
        {
            try
            {
                if (HardwareStatusController.IsCartridgeInserted())
                {
                    return FilterCheckState.FilterCheckFailedCartridgeNotRemovedConfirmationRequested;
                }
                else
                {
                    return FilterCheckState.InsertTissueRequested;
                }
            }
            catch (WelreviaException qe)
            {
                GetLogger().Log(LogCategory.Exception, qe);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                return FilterCheckState.ErrorConfirmationRequested;
            }
        }

        private FilterCheckState OnHeardNoiseDuringPurge()
        {
            Result.LeakageNoiseHeard = true;
            return FilterCheckState.RemoveTissueRequested;
        }

        private FilterCheckState OnHeardNoNoiseDuringPurge()
        {
            Result.LeakageNoiseHeard = false;
            return FilterCheckState.FilterCheckOkConfirmationRequested;
        }

        private FilterCheckState OnNoGelInTissue()
        {
            Result.GelInTissue = false;
            return FilterCheckState.FilterCheckOkRemoveCartridgeConfirmationRequested;
        }

        private FilterCheckState OnGelInTissue()
        {
            Result.GelInTissue = true;
            return FilterCheckState.FilterCheckOkDueToGelInTissueConfirmationRequested;
        }

        private FilterCheckState OnUnlatchCartridge()
        {
            try
            {
                if (HardwareStatusController.IsCartridgeInserted())
                {
                    return FilterCheckState.RemoveCartridgeRequested;
                }
                else
                {
                    return FilterCheckState.InsertTissueRequested;
                }
            }
            catch (WelreviaException qe)
            {
                GetLogger().Log(LogCategory.Exception, qe);
                SetLastErrorMessage(Messages.SystemCheck_GenericError);
                return FilterCheckState.ErrorConfirmationRequested;
            }
        }

        #endregion

        protected override void InitializeStateMachine()
        {
            // Configure the WorkflowController|StateMachine

            WorkflowStateMachine = new StateMachine<FilterCheckState, FilterCheckTrigger>(FilterCheckState.Idle);

            WorkflowStateMachine.Configure(FilterCheckState.Idle)
                .PermitDynamic(FilterCheckTrigger.StartSystemCheck, OnStartFilterCheck)
                .OnEntry(() =>
                {
                    HistoryPath.Clear();
                    InitializeResult();
                    AddToCurrentPath(FilterCheckState.Idle);
                })
                .OnExit(() => GetLogger().Log(LogLevel.Debug, LogCategory.InstrumentStateMachine, LogMessages
                    .FilterCheckController_IVD_FilterCheckStarted));

            WorkflowStateMachine.Configure(FilterCheckState.UnlatchCartridgeRequested)
                .OnEntry(() =>
                {
                    AddToCurrentPath(FilterCheckState.UnlatchCartridgeRequested);
                    StartUnlatch();
                })
                .PermitDynamic(FilterCheckTrigger.UnlatchSuccess, OnUnlatchCartridge)
                .Permit(
                    FilterCheckTrigger.ErrorDuringUnlatch,
                    FilterCheckState.ErrorConfirmationRequested);

            WorkflowStateMachine.Configure(FilterCheckState.RemoveCartridgeRequested)
                .OnEntry(() =>
                {
                    AddToCurrentPath(FilterCheckState.RemoveCartridgeRequested);
                    GetLogger().Log(
                        LogLevel.Debug,
                        LogCategory.InstrumentStateMachine,
                        LogMessages.FilterCheckController_IVD_RemoveCartridgeRequest);
                })
                .PermitDynamic(FilterCheckTrigger.Confirm, OnRemoveCartridge)
                .Permit(
                    FilterCheckTrigger.Cancel,
                    FilterCheckState.FilterCheckAbortedConfirmationRequested);

            WorkflowStateMachine.Configure(FilterCheckState.InsertTissueRequested)
                .OnEntry(() =>
                {
                    AddToCurrentPath(FilterCheckState.InsertTissueRequested);
                    GetLogger().Log(
                        LogLevel.Debug,
                        LogCategory.InstrumentStateMachine,
                        LogMessages.FilterCheckController_IVD_InsertTissueRequest);
                })
                .Permit(
                    FilterCheckTrigger.TissueInserted,
                    FilterCheckState.LatchCartridgeRequested)
                .Permit(
                    FilterCheckTrigger.Error,
                    FilterCheckState.FilterCheckAbortedConfirmationRequested);

            WorkflowStateMachine.Configure(FilterCheckState.LatchCartridgeRequested)
                .OnEntry(() =>
                {
                    AddToCurrentPath(FilterCheckState.LatchCartridgeRequested);
                    StartLatch();
                })
                .Permit(FilterCheckTrigger.LatchSuccess, FilterCheckState.StartPurgeConfirmationRequested)
                .Permit(
                    FilterCheckTrigger.ErrorDuringLatch,
                    FilterCheckState.ErrorConfirmationRequested);

            WorkflowStateMachine.Configure(FilterCheckState.StartPurgeConfirmationRequested)
                .OnEntry(() => AddToCurrentPath(FilterCheckState.StartPurgeConfirmationRequested))
                .Permit(FilterCheckTrigger.StartPurge, FilterCheckState.CartridgePurgeRequested);

            WorkflowStateMachine.Configure(FilterCheckState.CartridgePurgeRequested)
                .OnEntry(() =>
                {
                    AddToCurrentPath(FilterCheckState.CartridgePurgeRequested);
                    StartCartridgePurge();
                })
                .Permit(FilterCheckTrigger.PurgeSuccess, FilterCheckState.HeardNoiseConfirmationRequested)
                .Permit(
                    FilterCheckTrigger.ErrorDuringPurge,
                    FilterCheckState.ErrorConfirmationRequested)
                .Permit(
                    FilterCheckTrigger.WorkflowAborted,
                    FilterCheckState.FilterCheckAbortedConfirmationRequested)
                .Permit(
                    FilterCheckTrigger.AbortFailed,
                    FilterCheckState.ErrorConfirmationRequested);

            WorkflowStateMachine.Configure(FilterCheckState.HeardNoiseConfirmationRequested)
                .OnEntry(() =>
                {
                    AddToCurrentPath(FilterCheckState.HeardNoiseConfirmationRequested);
                    GetLogger().Log(
                        LogLevel.Debug,
                        LogCategory.InstrumentStateMachine,
                        LogMessages.FilterCheckController_IVD_PurgeHeardConfirmation);
                })
                .PermitDynamic(FilterCheckTrigger.Yes, OnHeardNoiseDuringPurge)
                .PermitDynamic(FilterCheckTrigger.No, OnHeardNoNoiseDuringPurge);


            WorkflowStateMachine.Configure(FilterCheckState.FilterCheckOkDueToGelInTissueConfirmationRequested)
                    .OnEntry(() => AddToCurrentPath(FilterCheckState.FilterCheckOkDueToGelInTissueConfirmationRequested))
                    .Permit(FilterCheckTrigger.Next, FilterCheckState.FilterCheckFailedConfirmationRequested);

            WorkflowStateMachine.Configure(FilterCheckState.RemoveTissueRequested)
                .OnEntry(() =>
                {
                    AddToCurrentPath(FilterCheckState.RemoveTissueRequested);
                    StartUnlatch();
                })
                .Permit(FilterCheckTrigger.UnlatchSuccess, FilterCheckState.RemoveTissueConfirmationRequested)
                .Permit(
                    FilterCheckTrigger.ErrorDuringUnlatch,
                    FilterCheckState.ErrorConfirmationRequested);

            WorkflowStateMachine.Configure(FilterCheckState.RemoveTissueConfirmationRequested)
                .OnEntry(() =>
                {
                    AddToCurrentPath(FilterCheckState.RemoveTissueConfirmationRequested);
                    GetLogger().Log(
                        LogLevel.Debug,
                        LogCategory.InstrumentStateMachine,
                        LogMessages.FilterCheckController_IVD_RemoveTissueRequest);
                })
                .PermitDynamic(FilterCheckTrigger.TissueRemoved, OnRemoveTissue);

            WorkflowStateMachine.Configure(FilterCheckState.GelInTissueConfirmationRequested)
                .OnEntry(() =>
                {
                    AddToCurrentPath(FilterCheckState.GelInTissueConfirmationRequested);
                    GetLogger().Log(
                        LogLevel.Debug,
                        LogCategory.InstrumentStateMachine,
                        LogMessages.FilterCheckController_IVD_GelInTissueConfirmation);
                })
                .PermitDynamic(FilterCheckTrigger.NoGelInTissue, OnNoGelInTissue)
                .PermitDynamic(FilterCheckTrigger.GelInTissue, OnGelInTissue);

            WorkflowStateMachine.Configure(FilterCheckState.FilterCheckOkConfirmationRequested)
                .OnEntry(() => AddToCurrentPath(FilterCheckState.FilterCheckOkConfirmationRequested))
                .Permit(FilterCheckTrigger.Ok, FilterCheckState.RemoveTissueRequested);

            WorkflowStateMachine.Configure(FilterCheckState.FilterCheckAbortedConfirmationRequested)
                .OnEntry(() =>
                    {
                        Result.FilterCheckOk = false;
                        AddToCurrentPath(FilterCheckState.FilterCheckAbortedConfirmationRequested);
                        GetLogger().Log( LogLevel.Debug, LogCategory.InstrumentStateMachine, LogMessages.FilterCheckController_IVD_FilterCheckCanceled);
                    });

            WorkflowStateMachine.Configure(FilterCheckState.FilterCheckOkRemoveCartridgeConfirmationRequested)
                .OnEntry(() =>
                {
                    Result.FilterCheckOk = true;
                    AddToCurrentPath(FilterCheckState.FilterCheckOkRemoveCartridgeConfirmationRequested);
                    GetLogger().Log(
                        LogLevel.Debug,
                        LogCategory.InstrumentStateMachine,
                        LogMessages.FilterCheckController_IVD_FilterCheckPassed);
                });

            WorkflowStateMachine.Configure(FilterCheckState.ErrorConfirmationRequested)
                .OnEntry(() =>
                {
                    Result.FilterCheckOk = false;
                    AddToCurrentPathAsError(FilterCheckState.ErrorConfirmationRequested);
                    GetLogger().Log(
                        LogLevel.Debug,
                        LogCategory.InstrumentStateMachine,
                        LogMessages.FilterCheckController_IVD_FilterCheckError);
                });

            WorkflowStateMachine.Configure(FilterCheckState.FilterCheckFailedConfirmationRequested)
                .OnEntry(() =>
                {
                    Result.FilterCheckOk = false;
                    AddToCurrentPath(FilterCheckState.FilterCheckFailedConfirmationRequested);
                    GetLogger().Log(
                        LogLevel.Debug,
                        LogCategory.InstrumentStateMachine,
                        LogMessages.FilterCheckController_IVD_FilterCheckFailed);
                });

            WorkflowStateMachine.Configure(
                FilterCheckState.FilterCheckFailedCartridgeNotRemovedConfirmationRequested)
                .OnEntry(() =>
                {
                    Result.FilterCheckOk = false;
                    AddToCurrentPath(
                        FilterCheckState.FilterCheckFailedCartridgeNotRemovedConfirmationRequested);
                    GetLogger().Log(
                        LogLevel.Debug,
                        LogCategory.InstrumentStateMachine,
                        LogMessages.FilterCheckController_IVD_FilterCheckFailedCartridgeWasNotRemoved);
                });

            HistoryPath.Clear();
            InitializeResult();
            AddToCurrentPath(FilterCheckState.Idle);
        }

        /// <summary>
        /// Initialises the result
        /// </summary>
        private void InitializeResult()
        {
            _result = new FilterCheck
            {
                FilterCheckOk = false
            };
        }

        protected override IEnumerable<FilterCheckState> FinalStates
        {
            get
            {
                yield return FilterCheckState.FilterCheckOkRemoveCartridgeConfirmationRequested;
                yield return FilterCheckState.FilterCheckFailedConfirmationRequested;
                yield return FilterCheckState.ErrorConfirmationRequested;
                yield return FilterCheckState.FilterCheckAbortedConfirmationRequested;
                yield return FilterCheckState.FilterCheckFailedCartridgeNotRemovedConfirmationRequested;
            }
        }

        protected override IEnumerable<FilterCheckState> InitialStates
        {
            get
            {
                yield return FilterCheckState.Idle;
            }
        }
    }
}

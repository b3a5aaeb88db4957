/*
 * Drives a WPF status panel for an instrument. It mirrors instrument and cartridge state into
 * bindable properties, tracks which sample rows and positions a running process touches, and
 * exposes connect, latch, unlatch, park and load commands. State arrives through event-aggregator
 * subscriptions. RegisterEvents adds them from Initialize and again at each session start, and
 * UnregisterEvents removes them at session end and on disposal. Each handler updates fields and
 * then calls ReevaluateCommandsCanExecute so button enablement follows. The maintenance commands
 * work in two phases: the command subscribes to an end event and MaintenanceErrorEvent, sets an
 * in-progress flag and calls the maintenance service, and the matching end or error handler later
 * unsubscribes and clears the flag.
 */
#define CODE_ANALYSIS

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Composite.Events;
using Welrevia.Controls;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Events;
using Welrevia.Infrastructure.Events.HardwareStatusController;
using Welrevia.Infrastructure.Events.Maintenance;
using Welrevia.Infrastructure.Events.Process;
using Welrevia.Infrastructure.Interfaces.GlobalDialogs;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.Infrastructure.Interfaces.ProcessUI;
using Welrevia.Infrastructure.Interfaces.Profile;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models;
using Welrevia.ObjectModel.Models.Environment;
using Welrevia.ObjectModel.Models.ProfileData.ProcessProfileData;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.ObjectModel.Models.Utilities.HardwareStatusControllerEventData;
using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;
using Welrevia.ObjectModel.Models.Utilities.ProcessEventData;
using Welrevia.ProcessUI.Resources;
using Welrevia.Utility;
using Welrevia.Utility.Collections;
using Welrevia.Utility.Exceptions;
using Welrevia.Utility.Internationalization;
using Welrevia.Utility.Logging;
using Unity;

namespace Welrevia.ProcessUI.StatusInformation
{
    /// <summary>
    /// Implementation of the status information view model.
    /// </summary>
    [LicenseProvider(typeof(LicenseSupport.StringLicenseProvider))]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
        Justification = "Interacts with a lot of events.")]
    public class StatusInformationViewModel : ViewModelBase, IStatusInformationViewModel
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="StatusInformationViewModel"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="container">The Unity container.</param>
        public StatusInformationViewModel(IStatusInformationView view, IUnityContainer container)
            : base(container)
        {
            // Validate throws a LicenseException when the provider named in the LicenseProvider
            // attribute grants no license, so construction stops before any state or view wiring
            // exists.
            LicenseManager.Validate(typeof(StatusInformationViewModel));

            // There is one presentation model per non-row position, each built with its Position
            // value. That value is later compared against positions carried by run and action
            // events.
            m_PositionModelWp = new ProcessPositionPresentationModel(Position.WP);
            m_PositionModelWi = new ProcessPositionPresentationModel(Position.WI);
            m_PositionModelBuf = new ProcessPositionPresentationModel(Position.Buf);
            m_PositionModelM1 = new ProcessPositionPresentationModel(Position.M1);
            m_PositionModelM2 = new ProcessPositionPresentationModel(Position.M2);
            // The five models are also gathered here so that bulk updates (SetAllPositions,
            // ResetRowIndicators, repetition start) can loop. Lookups by a specific position go
            // through the dedicated fields or ThePosition, not this list's order.
            m_PositionModelsAll = new List<ProcessPositionPresentationModel>
            {
                m_PositionModelWp, m_PositionModelWi, m_PositionModelBuf, m_PositionModelM1, m_PositionModelM2
            };
            // The list starts empty. Initialize fills it with one row per RowId value, and the
            // PhysicalRow properties depend on that having happened.
            m_Rows = new WelreviaObservableList<ProcessRowPresentationModel>();
            // Device commands start unblocked by this flag because no detail edit is open yet;
            // DetailEditEnterEvent is what turns it off.
            m_IsNotCommandingDevice = true;
            // Writing the field rather than the property raises no change notification during
            // construction. The constructor's true replaces the field initializer's false, so
            // IsProcessAssignmentRunning starts false.
            m_LatchUnlatchProcessNotInProgress = true;

            // The commands must exist before ReevaluateCommandsCanExecute runs, because that
            // method raises CanExecuteChanged on each of them directly.
            CreateLocalCommands();

            // The view receives its view model first, and then the base class's View is set, so
            // the two reference each other.
            view.ViewModel = this;
            View = view;
        }

        #endregion

        #region Properties

        /// <summary>
        /// These three services are read only through their lazy properties, so the first use
        /// triggers resolution from the container.
        /// </summary>
        private IHardwareStatusController m_HardwareStatusController;
        private IEventAggregator m_EventAggregator;
        private IMaintenanceService m_MaintenanceService;

        /// <summary>
        /// CreateLocalCommands creates these, and the class exposes them as ICommand. Each pairs an
        /// execute method with a can-execute method of this class.
        /// </summary>
        private WelreviaCommand m_ConnectCommand;
        private WelreviaCommand m_UnlatchCartridgeCommand;
        private WelreviaCommand m_LatchCartridgeCommand;
        private WelreviaCommand m_SetParkCommand;
        private WelreviaCommand m_SetLoadCommand;

        /// <summary>
        /// Set when a process or calibration starts and cleared by CleanUpAtProcessEnd. While true
        /// it blocks latch, unlatch, park and load.
        /// </summary>
        private bool m_IsProcessing;
        /// <summary>
        /// Set and cleared by the long-system-operation start and end events. It blocks the same
        /// four commands as m_IsProcessing.
        /// </summary>
        private bool m_IsLongSystemOperationRunning;
        /// <summary>
        /// True from OnSetParkCommand until CleanupAfterPark runs, and one of the inputs to
        /// IsProcessAssignmentRunning.
        /// </summary>
        private bool m_IsParkInProgress;
        /// <summary>
        /// True from OnSetLoadCommand until CleanupAfterLoad runs, and one of the inputs to
        /// IsProcessAssignmentRunning.
        /// </summary>
        private bool m_IsLoadInProgress;
        /// <summary>
        /// Holds the inverted latch/unlatch in-progress state. True means no latch or unlatch is
        /// pending.
        /// </summary>
        private bool m_LatchUnlatchProcessNotInProgress = false;

        /// <summary>
        /// Backing fields for PositionModelWP through PositionModelM2; OnActionStarted sets their
        /// IsCurrentlyProcessed flags one at a time.
        /// </summary>
        private ProcessPositionPresentationModel m_PositionModelWp;
        private ProcessPositionPresentationModel m_PositionModelWi;
        private ProcessPositionPresentationModel m_PositionModelBuf;
        private ProcessPositionPresentationModel m_PositionModelM1;
        private ProcessPositionPresentationModel m_PositionModelM2;
        private List<ProcessPositionPresentationModel> m_PositionModelsAll;

        private WelreviaObservableList<ProcessRowPresentationModel> m_Rows;

        #region These are used as temporary variable in the XAML file, for data binding, therefore changing these will result in changed values during runtime.

        /// <summary>
        /// Integer value to store the current position.
        /// </summary>
        private int m_CurrentPosition = 0;

        /// <summary>
        /// Integer value to store the current processed row.
        /// </summary>
        private int m_CurrentProcessedRow = 0;

        /// <summary>
        /// Visibility of the position indicator.
        /// </summary>
        private Visibility m_PositionIndicatorVisibility;

        /// <summary>
        /// Visibility of the processed row indicator.
        /// </summary>
        private Visibility m_ProcessedRowIndicatorVisibility;
        #endregion

        #region Information about the cartridge

        /// <summary>
        /// The cartridge fields change only through their private setters. Those setters are called
        /// from SetCartridgeInformation (at initialization and session start) and from
        /// OnCartridgeStateChangedEvent.
        /// </summary>
        private bool m_CurrentCartridgePluggedIn;

        private string m_CurrentCartridgeId;

        private string m_CurrentAction;

        private int m_CurrentRemainingRuns;

        private int m_CurrentCalRuns;

        private string m_CurrentCartridgeTypeByName;

        /// <summary>
        /// DateTime.MinValue serves as the no-date marker. SetCartridgeInformation stores it when
        /// no cartridge is known, and CurrentCartridgeExpirationDateAsString turns it into the
        /// no-data label.
        /// </summary>
        private DateTime m_CurrentCartridgeExpirationDate;

        /// <summary>
        /// Filled by GenerateCalibrationAndExpiryStates with one of three labels: no data, expired
        /// or valid.
        /// </summary>
        private string m_CurrentExpiryStatus;

        /// <summary>
        /// Filled by GenerateCalibrationAndExpiryStates with one of four labels: ok, conditional
        /// ok, not ok or no data.
        /// </summary>
        private string m_CurrentCalibrationStatus;

        #endregion

        #region Component Error states

        /// <summary>
        /// SetInstrumentStatus recomputes all six error flags together. While the instrument is
        /// disconnected, every flag except m_ErrorConnectionOffline is forced to false.
        /// </summary>
        private bool m_ErrorCartridgeUnlatched;

        private bool m_ErrorCartridgeDoorOpen;

        /// <summary>
        /// OnConnectCommandCanExecute reads this flag: connecting is allowed only while it is true.
        /// </summary>
        private bool m_ErrorConnectionOffline;

        private bool m_ErrorPressure1Low;

        private bool m_ErrorPressure2Low;

        private bool m_ErrorSampleDoorOpen;

        #endregion

        /// <summary>
        /// Set true by OnProcessStarted and OnCalibrationStarted, and set false by
        /// CleanUpAtProcessEnd.
        /// </summary>
        private bool m_SampleProcessingIsExpanded;

        /// <summary>
        /// The unlatch field below is never assigned on its own. The VisibilityLatchButton setter
        /// copies the previous latch value into it.
        /// </summary>
        private Visibility m_VisibilityLatchButton;

        private Visibility m_VisibilityUnlatchButton;

        /// <summary>
        /// False while a detail edit is open, from DetailEditEnterEvent until DetailEditLeaveEvent.
        /// While false it disables latch, unlatch, park and load, but not connect.
        /// </summary>
        private bool m_IsNotCommandingDevice;

        /// <summary>
        /// The DisplayCartridgeExpiredDate setter keeps the info field below as the opposite of
        /// this value.
        /// </summary>
        private Visibility m_DisplayCartridgeExpiredDate;

        private Visibility m_DisplayCartridgeExpiredInfo;

        /// <summary>
        /// Computed from the controller on every read, so there is no backing field. It is true
        /// while either a connect or a disconnect attempt is under way.
        /// </summary>
        public bool IsConnectingToDevice =>
            HardwareStatusController.IsTryingConnectToDevice() ||
            HardwareStatusController.IsTryingToDisconnectFromDevice();

        /// <summary>
        /// Raises two change notifications and changes no state. ReevaluateCommandsCanExecute calls
        /// it last, so every connect or disconnect start and finish event also refreshes these
        /// bindings.
        /// </summary>
        private void UpdateIsConnectingState()
        {
            OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001@Ht\u001bd_\u001f{D\u0017\r"));
            OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001@Ht\u001bd_\u001f{D\u0003\u0011\u001ct"));
        }

        /// <summary>
        /// The exact negation of IsConnectingToDevice by De Morgan's law. Both query the controller
        /// on each read, so the controller must be resolvable whenever a binding reads them.
        /// </summary>
        public bool IsNotConnectingToDevice =>
            !HardwareStatusController.IsTryingConnectToDevice() &&
            !HardwareStatusController.IsTryingToDisconnectFromDevice();

        /// <summary>
        /// Resolves the controller from the container on first access and caches it. Later reads
        /// return the cached instance even if the registration changes.
        /// </summary>
        private IHardwareStatusController HardwareStatusController
        {
            get
            {
                if (m_HardwareStatusController == null)
                {
                    m_HardwareStatusController = Resolve<IHardwareStatusController>();
                }

                return m_HardwareStatusController;
            }
        }

        /// <summary>
        /// Resolved and cached the same way as the controller. Every subscribe, unsubscribe and
        /// Contains call in this class goes through it.
        /// </summary>
        private IEventAggregator EventAggregator
        {
            get
            {
                if (m_EventAggregator == null)
                {
                    m_EventAggregator = Resolve<IEventAggregator>();
                }

                return m_EventAggregator;
            }
        }
        #endregion

        #region Commands

        /// <summary>
        /// Wraps the controller check so that each can-execute predicate starts with the same
        /// availability test.
        /// </summary>
        private bool IsDeviceAvailable()
        {
            return HardwareStatusController.IsDeviceAvailable();
        }

        /// <summary>
        /// True while a park, load, latch or unlatch is pending. Every device command's can-execute
        /// requires it to be false, so only one of these runs at a time through this view model.
        /// For example, once OnSetParkCommand sets m_IsParkInProgress, all four report false until
        /// CleanupAfterPark. This matters because all four operations listen on the same
        /// MaintenanceErrorEvent.
        /// </summary>
        private bool IsProcessAssignmentRunning =>
            m_IsParkInProgress || m_IsLoadInProgress || !LatchUnlatchProcessNotInProgress;

        #region Connect command

        /// <summary>
        /// Gets the connect command.
        /// </summary>
        public ICommand ConnectCommand => m_ConnectCommand;

        /// <summary>
        /// Calls the controller synchronously; the connect started and finished events then drive
        /// command re-evaluation. Only WelreviaHardwareStatusControllerException is handled here:
        /// it is logged and a fixed message is shown. Any other exception propagates to the
        /// command's caller.
        /// </summary>
        private void OnConnectCommand(EmptyCommandArgument parameter)
        {
            try
            {
                HardwareStatusController.ConnectToDevice();
            }
            catch (WelreviaHardwareStatusControllerException e)
            {
                GetLogger().Log(LogCategory.General, e);
                Resolve<IErrorDialog>().ShowDialog(Messages.StatusInformationView_CouldNotConnectToInstrument);
            }
        }

        /// <summary>
        /// Enabled only while the instrument reports offline and no connect or disconnect attempt
        /// is under way, so a second click during an attempt stays disabled.
        /// </summary>
        private bool OnConnectCommandCanExecute(EmptyCommandArgument parameter)
        {
            return ErrorConnectionOffline && IsNotConnectingToDevice;
        }

        /// <summary>
        /// The four connect and disconnect handlers ignore their argument and only re-evaluate
        /// commands. That also raises the notifications in UpdateIsConnectingState.
        /// </summary>
        private void OnConnectToDeviceStarted(EmptyEventArgument e)
        {
            ReevaluateCommandsCanExecute();
        }

        private void OnConnectToDeviceFinished(EmptyEventArgument e)
        {
            ReevaluateCommandsCanExecute();
        }

        private void OnDisconnectFromDeviceStarted(EmptyEventArgument e)
        {
            ReevaluateCommandsCanExecute();
        }

        private void OnDisconnectFromDeviceFinished(EmptyEventArgument e)
        {
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// A hardware status error can change device availability, so the command states are
        /// recomputed.
        /// </summary>
        private void OnHardwareStatusErrorDetected(HardwareStatusErrorEventArgument e)
        {
            ReevaluateCommandsCanExecute();
        }
        #endregion

        #region Unlatch command
        /// <summary>
        /// Gets the unlatch cartridge command.
        /// </summary>
        public ICommand UnlatchCartridgeCommand => m_UnlatchCartridgeCommand;

        /// <summary>
        /// Subscribing to completion and error before calling the service means an event published
        /// during UnlatchCartridge still reaches a handler. The Contains checks keep a handler from
        /// being added twice if an earlier attempt left it subscribed.
        /// </summary>
        private void OnUnlatchCartridgeCommand(EmptyCommandArgument parameter)
        {
            if (!EventAggregator.GetEvent<MaintenanceErrorEvent>()
                .Contains(OnLatchUnlatchCartridgeError))
                EventAggregator.GetEvent<MaintenanceErrorEvent>()
                    .Subscribe(OnLatchUnlatchCartridgeError);

            if (!EventAggregator.GetEvent<UnlatchCartridgeEndEvent>()
                .Contains(OnUnlatchCartridgeFinished))
                EventAggregator.GetEvent<UnlatchCartridgeEndEvent>()
                    .Subscribe(OnUnlatchCartridgeFinished);

            // Setting this false makes IsProcessAssignmentRunning true, which disables all four
            // device commands once they are re-evaluated at the end of this method.
            LatchUnlatchProcessNotInProgress = false;
            try
            {
                MaintenanceService.UnlatchCartridge();
            }
            catch (WelreviaUserException e)
            {
                // A synchronous failure means no end or error event will finish this attempt. So
                // the subscriptions and the in-progress flag are undone here instead of in the
                // handlers.
                EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnLatchUnlatchCartridgeError);
                EventAggregator.GetEvent<UnlatchCartridgeEndEvent>().Unsubscribe(OnUnlatchCartridgeFinished);

                LatchUnlatchProcessNotInProgress = true;

                GetLogger().Log(LogCategory.General, e);
                // The user exception's own message is shown as it is. The handler below, for other
                // WelreviaException types, shows a fixed text instead; C# tries catch clauses in
                // order, so this specific one is matched first.
                Resolve<IErrorDialog>().ShowDialog(e.Message);
            }
            catch (WelreviaException e)
            {
                EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnLatchUnlatchCartridgeError);
                EventAggregator.GetEvent<UnlatchCartridgeEndEvent>().Unsubscribe(OnUnlatchCartridgeFinished);

                LatchUnlatchProcessNotInProgress = true;

                GetLogger().Log(LogCategory.General, e);
                Resolve<IErrorDialog>().ShowDialog(Messages.StatusInformationView_CouldNotUnlatchCartridge);
            }
            // Runs after both success and failure. After success the commands stay disabled until
            // OnUnlatchCartridgeFinished or OnLatchUnlatchCartridgeError clears the flag.
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Needs an available device, service approval, an inserted cartridge, no process, no long
        /// system operation, no open detail edit and no pending assignment. If any one fails, the
        /// button is disabled.
        /// </summary>
        private bool OnUnlatchCartridgeCommandCanExecute(EmptyCommandArgument parameter)
        {
            return IsDeviceAvailable() && MaintenanceService.CanLatchUnlatchCartridge() &&
                HardwareStatusController.IsCartridgeInserted() && !m_IsProcessing && !m_IsLongSystemOperationRunning
                && m_IsNotCommandingDevice && !IsProcessAssignmentRunning;
        }

        #endregion

        #region Latch command
        /// <summary>
        /// Gets the latch cartridge command.
        /// </summary>
        public ICommand LatchCartridgeCommand => m_LatchCartridgeCommand;

        /// <summary>
        /// Same flow as OnUnlatchCartridgeCommand but completes on LatchCartridgeEndEvent. Both
        /// operations share MaintenanceErrorEvent and its handler OnLatchUnlatchCartridgeError.
        /// </summary>
        private void OnLatchCartridgeCommand(EmptyCommandArgument parameter)
        {
            if (!EventAggregator.GetEvent<MaintenanceErrorEvent>()
                    .Contains(OnLatchUnlatchCartridgeError))
                EventAggregator.GetEvent<MaintenanceErrorEvent>()
                    .Subscribe(OnLatchUnlatchCartridgeError);
            if (!EventAggregator.GetEvent<LatchCartridgeEndEvent>()
                .Contains(OnLatchCartridgeFinished))
                EventAggregator.GetEvent<LatchCartridgeEndEvent>()
                    .Subscribe(OnLatchCartridgeFinished);

            // From here until the end or error handler runs, IsProcessAssignmentRunning is true.
            LatchUnlatchProcessNotInProgress = false;
            try
            {
                MaintenanceService.LatchCartridge();
            }
            catch (WelreviaUserException e)
            {
                // The synchronous failure is undone exactly as in the unlatch path: both
                // subscriptions removed and the flag restored before logging and showing the
                // dialog.
                EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnLatchUnlatchCartridgeError);
                EventAggregator.GetEvent<LatchCartridgeEndEvent>()
                       .Unsubscribe(OnLatchCartridgeFinished);

                LatchUnlatchProcessNotInProgress = true;

                GetLogger().Log(LogCategory.General, e);
                Resolve<IErrorDialog>().ShowDialog(e.Message);
            }
            catch (WelreviaException e)
            {
                EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnLatchUnlatchCartridgeError);
                EventAggregator.GetEvent<LatchCartridgeEndEvent>()
                    .Unsubscribe(OnLatchCartridgeFinished);

                LatchUnlatchProcessNotInProgress = true;

                GetLogger().Log(LogCategory.General, e);
                Resolve<IErrorDialog>().ShowDialog(Messages.StatusInformationView_CouldNotLatchCartridge);
            }
            // Re-evaluation here disables the device commands after a successful start, or
            // re-enables them after a caught failure.
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Same conditions as the unlatch predicate. Which of the two buttons is visible is decided
        /// separately, by VisibilityLatchButton and VisibilityUnlatchButton.
        /// </summary>
        private bool OnLatchCartridgeCommandCanExecute(EmptyCommandArgument parameter)
        {
            return IsDeviceAvailable() && MaintenanceService.CanLatchUnlatchCartridge() &&
                HardwareStatusController.IsCartridgeInserted() && !m_IsProcessing && !m_IsLongSystemOperationRunning
                && m_IsNotCommandingDevice && !IsProcessAssignmentRunning;
        }
        #endregion

        #region SetPark command
        /// <summary>
        /// Gets the park command.
        /// </summary>
        public ICommand SetParkCommand => m_SetParkCommand;

        /// <summary>
        /// Subscribes to the end and error events, sets the flag and starts the move.
        /// CleanupAfterPark is the only exit: OnParkEndEvent, OnParkError or the catch block below
        /// calls it.
        /// </summary>
        private void OnSetParkCommand(EmptyCommandArgument parameter)
        {
            try
            {
                EventAggregator.GetEvent<MaintenanceErrorEvent>().Subscribe(OnParkError);
                EventAggregator.GetEvent<ParkEndEvent>().Subscribe(OnParkEndEvent);

                // The flag is set before the service call, so the commands are already blocked
                // when a fast ParkEndEvent arrives and clears it.
                m_IsParkInProgress = true;
                MaintenanceService.Park();
            }
            catch (WelreviaException e)
            {
                // A WelreviaException here means no park event will follow, so cleanup runs at
                // once, before the error is logged and shown.
                CleanupAfterPark();
                GetLogger().Log(LogCategory.General, e);
                Resolve<IErrorDialog>().ShowDialog(Messages.StatusInformationView_CouldNotMoveToWaterparkPosition);
            }
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Unlike latch and unlatch, no inserted cartridge is required; the service decides through
        /// CanPerformParkPosition.
        /// </summary>
        private bool OnSetParkCommandCanExecute(EmptyCommandArgument parameter)
        {
            return IsDeviceAvailable() && MaintenanceService.CanPerformParkPosition() &&
                !m_IsProcessing && !m_IsLongSystemOperationRunning
                && m_IsNotCommandingDevice && !IsProcessAssignmentRunning;
        }



        /// <summary>
        /// Park end received.
        /// </summary>
        /// <param name="e">Event data.</param>
        private void OnParkEndEvent(EmptyEventArgument e)
        {
            // Normal completion only removes the subscriptions and clears the flag; no message is
            // shown.
            CleanupAfterPark();
        }

        /// <summary>
        /// Park has an error.
        /// </summary>
        /// <param name="maintenanceErrorEventArgument">Event data.</param>
        private void OnParkError(MaintenanceErrorEventArgument maintenanceErrorEventArgument)
        {
            // Cleanup runs before the dialog, so the command state is already restored while the
            // user reads the event's error text.
            CleanupAfterPark();
            Resolve<IErrorDialog>().ShowDialog(maintenanceErrorEventArgument.ErrorText);
        }

        /// <summary>
        /// Cleanup after finishing park action.
        /// </summary>
        private void CleanupAfterPark()
        {
            // Both handlers are removed together, so a later MaintenanceErrorEvent from some other
            // operation no longer reaches OnParkError.
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnParkError);
            EventAggregator.GetEvent<ParkEndEvent>().Unsubscribe(OnParkEndEvent);
            m_IsParkInProgress = false;
            ReevaluateCommandsCanExecute();
        }
        #endregion

        #region Load command
        /// <summary>
        /// Gets the load command.
        /// </summary>
        public ICommand SetLoadCommand => m_SetLoadCommand;

        /// <summary>
        /// Same two-phase flow as park, using LoadEndEvent and m_IsLoadInProgress. CleanupAfterLoad
        /// is its only exit.
        /// </summary>
        private void OnSetLoadCommand(EmptyCommandArgument parameter)
        {
            try
            {
                EventAggregator.GetEvent<MaintenanceErrorEvent>().Subscribe(OnLoadError);
                EventAggregator.GetEvent<LoadEndEvent>().Subscribe(OnLoadEndEvent);

                m_IsLoadInProgress = true;
                MaintenanceService.Load();
            }
            catch (WelreviaException e)
            {
                // As in the park path, the synchronous failure is cleaned up at once because no
                // load event will arrive.
                CleanupAfterLoad();
                GetLogger().Log(LogCategory.General, e);
                Resolve<IErrorDialog>().ShowDialog(Messages.StatusInformationView_CouldNotMoveToLoadBufferPosition);
            }
            ReevaluateCommandsCanExecute();
        }
        private bool OnSetLoadCommandCanExecute(EmptyCommandArgument parameter)
        {
            // Same gating as park except that the service check is CanPerformLoadPosition.
            return IsDeviceAvailable() && MaintenanceService.CanPerformLoadPosition() &&
                !m_IsProcessing && !m_IsLongSystemOperationRunning
                && m_IsNotCommandingDevice && !IsProcessAssignmentRunning;
        }

        /// <summary>
        /// Load end received.
        /// </summary>
        /// <param name="e">Event data.</param>
        private void OnLoadEndEvent(EmptyEventArgument e)
        {
            // Normal load completion clears the subscriptions and the flag without a message.
            CleanupAfterLoad();
        }

        /// <summary>
        /// Load has an error.
        /// </summary>
        /// <param name="maintenanceErrorEventArgument">Event data.</param>
        private void OnLoadError(MaintenanceErrorEventArgument maintenanceErrorEventArgument)
        {
            // Cleanup comes before the dialog, so the commands are re-enabled while the error text
            // is displayed.
            CleanupAfterLoad();
            Resolve<IErrorDialog>().ShowDialog(maintenanceErrorEventArgument.ErrorText);
        }

        /// <summary>
        /// Cleanup after finishing load action.
        /// </summary>
        private void CleanupAfterLoad()
        {
            // Removing both handlers keeps later maintenance errors from other operations out of
            // OnLoadError.
            EventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(OnLoadError);
            EventAggregator.GetEvent<LoadEndEvent>().Unsubscribe(OnLoadEndEvent);

            m_IsLoadInProgress = false;
            ReevaluateCommandsCanExecute();
        }
        #endregion

        #endregion

        #region Rows
        /// <summary>
        /// Gets all rows.
        /// </summary>
        public WelreviaObservableList<ProcessRowPresentationModel> Rows => m_Rows;
        #endregion

        #region Labels

        #region Current top position (current physical row)
        /// <summary>
        /// Store the current position (the physical row that is currently being processed).
        /// </summary>
        public int CurrentPosition
        {
            // This class never assigns CurrentPosition itself. The inequality check in the setter
            // means writing the same value raises no notification.
            get => m_CurrentPosition;

            set
            {
                if (m_CurrentPosition != value)
                {
                    m_CurrentPosition = value;
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001D}9n"));
                }
            }
        }

        /// <summary>
        /// Store the current row (the physical plate that is currently being processed).
        /// </summary>
        public int CurrentProcessedRow
        {
            // As with CurrentPosition, nothing in this class assigns it, and an unchanged value
            // raises no notification.
            get => m_CurrentProcessedRow;

            set
            {
                if (m_CurrentProcessedRow != value)
                {
                    m_CurrentProcessedRow = value;
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001D}9z"));
                }
            }
        }
        #endregion

        #region Visibility 
        /// <summary>
        /// Gets or sets the position indicator visibility.
        /// </summary>
        public Visibility PositionIndicatorVisibility
        {
            // The field starts at default(Visibility), which is Visible, until a binding writes
            // another value.
            get => m_PositionIndicatorVisibility;

            set
            {
                if (m_PositionIndicatorVisibility != value)
                {
                    m_PositionIndicatorVisibility = value;
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001A_5g\u001dK~*c[\u0004L"));
                }
            }
        }

        /// <summary>
        /// Gets or sets the visibility of the number the processed row.
        /// </summary>
        public Visibility ProcessedRowIndicatorVisibility
        {
            // Starts as Visible, the default enum value, and notifies only on a real change.
            get => m_ProcessedRowIndicatorVisibility;

            set
            {
                if (m_ProcessedRowIndicatorVisibility != value)
                {
                    m_ProcessedRowIndicatorVisibility = value;
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001D}9z\u001cZy<y^\f"));
                }
            }
        }

        #endregion
        #region Bar model

        /// <summary>
        /// Gets the position model for waterpark.
        /// </summary> 
        public ProcessPositionPresentationModel PositionModelWP => m_PositionModelWp;

        /// <summary>
        /// Gets the position model for water intermediate.
        /// </summary>
        public ProcessPositionPresentationModel PositionModelWI => m_PositionModelWi;

        /// <summary>
        /// Gets the position model for buffer.
        /// </summary>
        public ProcessPositionPresentationModel PositionModelBuf => m_PositionModelBuf;

        /// <summary>
        /// Gets the position model for module 1.
        /// </summary>
        public ProcessPositionPresentationModel PositionModelM1 => m_PositionModelM1;

        /// <summary>
        /// Gets the position model for module 2.
        /// </summary>
        public ProcessPositionPresentationModel PositionModelM2 => m_PositionModelM2;
        #endregion

        #region Physical rows
        /// <summary>
        /// Gets the row A.
        /// Physical <seealso cref="ProcessRowPresentationModel"/>
        /// </summary>
        public ProcessRowPresentationModel PhysicalRowA =>
            Rows.First(row => row.RowIdentifier == RowId.A);

        /// <summary>
        /// Gets the row B.
        /// Physical <seealso cref="ProcessRowPresentationModel"/>
        /// </summary>
        public ProcessRowPresentationModel PhysicalRowB =>
            Rows.First(row => row.RowIdentifier == RowId.B);

        /// <summary>
        /// Gets the row C.
        /// Physical <seealso cref="ProcessRowPresentationModel"/>
        /// </summary>
        public ProcessRowPresentationModel PhysicalRowC =>
            Rows.First(row => row.RowIdentifier == RowId.C);

        /// <summary>
        /// Gets the row D.
        /// Physical <seealso cref="ProcessRowPresentationModel"/>
        /// </summary>
        public ProcessRowPresentationModel PhysicalRowD =>
            Rows.First(row => row.RowIdentifier == RowId.D);

        /// <summary>
        /// Gets the row E.
        /// Physical <seealso cref="ProcessRowPresentationModel"/>
        /// </summary>
        public ProcessRowPresentationModel PhysicalRowE =>
            Rows.First(row => row.RowIdentifier == RowId.E);

        /// <summary>
        /// Gets the row F.
        /// Physical <seealso cref="ProcessRowPresentationModel"/>
        /// </summary>
        public ProcessRowPresentationModel PhysicalRowF =>
            Rows.First(row => row.RowIdentifier == RowId.F);

        /// <summary>
        /// Gets the row G.
        /// Physical <seealso cref="ProcessRowPresentationModel"/>
        /// </summary>
        public ProcessRowPresentationModel PhysicalRowG =>
            Rows.First(row => row.RowIdentifier == RowId.G);

        /// <summary>
        /// Gets the row H.
        /// Physical <seealso cref="ProcessRowPresentationModel"/>
        /// </summary>
        public ProcessRowPresentationModel PhysicalRowH =>
            Rows.First(row => row.RowIdentifier == RowId.H);

        #endregion

        #region Service
        /// <summary>
        /// Resolved and cached on first access. Every command predicate and action reaches the
        /// maintenance service through this property.
        /// </summary>
        private IMaintenanceService MaintenanceService
        {
            get
            {
                if (m_MaintenanceService == null)
                {
                    m_MaintenanceService = Resolve<IMaintenanceService>();
                }

                return m_MaintenanceService;
            }
        }
        #endregion

        #region Information about the cartridge
        /// <summary>
        /// Gets a value indicating whether [cartridge plugged in].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [cartridge plugged in]; otherwise, <c>false</c>.
        /// </value>
        public bool CurrentCartridgePluggedIn
        {
            // Only OnCartridgeStateChangedEvent writes this; SetCartridgeInformation leaves it as
            // it is.
            get => m_CurrentCartridgePluggedIn;

            private set
            {
                if (m_CurrentCartridgePluggedIn != value)
                {
                    m_CurrentCartridgePluggedIn = value;
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001A}>QY\u0018J~5l[\u0007"));
                }
            }
        }

        /// <summary>
        /// Gets the cartridge identifier.
        /// </summary>
        /// <value>
        /// The cartridge identifier.
        /// </value>
        public string CurrentCartridgeId 
        {
            get => m_CurrentCartridgeId;

            private set
            {
                // String inequality compares values ordinally, so assigning an equal string from a
                // new instance raises no notification.
                if (m_CurrentCartridgeId != value)
                {
                    m_CurrentCartridgeId = value;
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001D}>SU\u000e[z*i^\u000b"));
                }
            }
        }

        /// <summary>
        /// Gets the current action.
        /// </summary>
        /// <value>
        /// The current action.
        /// </value>
        public string CurrentAction 
        {
            get => m_CurrentAction;

            private set
            {
                if (m_CurrentAction != value)
                {
                    m_CurrentAction = value;
                    // OnActionStarted sets this to the translated text of the action that just
                    // started.
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001D}/o[\u0001J"));
                }
            }
        }

        /// <summary>
        /// Gets the remaining cartridge runs.
        /// </summary>
        public int CurrentRemainingRuns 
        {
            get => m_CurrentRemainingRuns;

            private set
            {
                if (m_CurrentRemainingRuns != value)
                {
                    m_CurrentRemainingRuns = value;
                    // Comes from Cartridge.RemainingNumberRuns at startup or from the event's
                    // RunsLeft afterwards. It is 0 when no cartridge is known.
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001D~>RZ"));
                }
            }
        }

        /// <summary>
        /// Gets the remaining calibration runs.
        /// </summary>
        public int CurrentCalRuns
        {
            get => m_CurrentCalRuns;

            private set
            {
                if (m_CurrentCalRuns != value)
                {
                    m_CurrentCalRuns = value;
                    // Comes from RemainingNumberCalibration or the event's CalibrationRunsLeft. It
                    // is 0 when no cartridge is known.
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001A_1kX\n"));
                }
            }
        }

        /// <summary>
        /// Gets the name of the current cartridge type.
        /// </summary>
        /// <value>The name of the current cartridge type.</value>
        public string CurrentCartridgeTypeByName 
            {
                get => m_CurrentCartridgeTypeByName;

                private set
                {
                    // Set to the cartridge type's name, to an empty string when the cartridge has
                    // no type, or to the default-type label when there is no cartridge.
                    if (m_CurrentCartridgeTypeByName != value)
                    {
                        m_CurrentCartridgeTypeByName = value;
                        OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001D^6mH\\H|-k[\u0010"));
                    }
                }
            }

        /// <summary>
        /// Gets the current cartridge expiration date.
        /// </summary>
        public DateTime CurrentCartridgeExpirationDate
        {
            get => m_CurrentCartridgeExpirationDate;

            private set
            {
                // One change raises two notifications. CurrentCartridgeExpirationDateAsString is
                // computed from this field and raises none of its own.
                if (m_CurrentCartridgeExpirationDate != value)
                {
                    m_CurrentCartridgeExpirationDate = value;
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001D^#yY\u0012K_;qY5p*j\u001f\u0014"));
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001D^#yY\u0012K_;qY6k#iXH"));
                }
            }
        }

        /// <summary>
        /// Gets the current cartridge expiration date as string.
        /// </summary>
        public string CurrentCartridgeExpirationDateAsString
        {
            get
            {
                // The MinValue marker becomes the no-data label rather than a formatted year-one
                // date.
                if (m_CurrentCartridgeExpirationDate == DateTime.MinValue)
                {
                    return Labels.StatusInformationView_CartridgeStatusNoData;
                }
                // Formatted with the current culture, so separators and month names follow the
                // user's regional settings.
                return m_CurrentCartridgeExpirationDate.ToString(mDlECpgBQAx99SoN.TASybC3wR("\u0087td/\u0018\b"),
                    CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Gets cartridge expiry status.
        /// </summary>
        public string CurrentExpiryStatus 
        {
            get => m_CurrentExpiryStatus;

            private set
            {
                if (m_CurrentExpiryStatus != value)
                {
                    m_CurrentExpiryStatus = value;
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001D^#yU\u0002Ky&xZ\u001f[#<"));
                }
            }
        }

        /// <summary>
        /// Gets cartridge calibration status.
        /// </summary>
        public string CurrentCalibrationStatus 
        {
            get => m_CurrentCalibrationStatus;

            private set
            {
                if (m_CurrentCalibrationStatus != value)
                {
                    m_CurrentCalibrationStatus = value;
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001A_1nT\u001a[#&xZ\u001f[#<"));
                }
            }
        }
        #endregion

        #region Error states

        /// <summary>
        /// A value indicating whether the cartridge is unlatched.
        /// </summary>
        public bool ErrorCartridgeUnlatched
        {
            get => m_ErrorCartridgeUnlatched;

            private set
            {
                // The latch button follows this flag: an unlatched cartridge shows it and a
                // latched one hides it. For example, a status with CartridgeLatched false makes
                // this true, and the latch button becomes Visible.
                if (m_ErrorCartridgeUnlatched != value)
                {
                    m_ErrorCartridgeUnlatched = value;
                    VisibilityLatchButton = value ? Visibility.Visible : Visibility.Collapsed;
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001A_5o^\u001b[#b{X"));
                }
            }
        }

        /// <summary>
        /// A value indicating whether the cartridge door is open.
        /// </summary>
        public bool ErrorCartridgeDoorOpen
        {
            get => m_ErrorCartridgeDoorOpen;

            private set
            {
                if (m_ErrorCartridgeDoorOpen != value)
                {
                    m_ErrorCartridgeDoorOpen = value;
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001A_5o^\u001b[#-|\u001b"));
                }
            }
        }

        /// <summary>
        /// A value indicating whether a connection is offline.
        /// </summary>
        public bool ErrorConnectionOffline
        {
            get => m_ErrorConnectionOffline;

            private set
            {
                if (m_ErrorConnectionOffline != value)
                {
                    // In SetInstrumentStatus this is always the negation of status.Connected, in
                    // both branches.
                    m_ErrorConnectionOffline = value;
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001A_5or\u001c^2"));
                }
            }
        }

        /// <summary>
        /// A value indicating whether a pressure is low.
        /// </summary>
        public bool ErrorPressure1Low
        {
            get => m_ErrorPressure1Low;

            private set
            {
                if (m_ErrorPressure1Low != value)
                {
                    m_ErrorPressure1Low = value;
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001A_5ok~x\u007f"));
                }
            }
        }

        /// <summary>
        /// A value indicating whether a pressure is low.
        /// </summary>
        public bool ErrorPressure2Low
        {
            get => m_ErrorPressure2Low;

            private set
            {
                if (m_ErrorPressure2Low != value)
                {
                    m_ErrorPressure2Low = value;
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001A_5ok~x\u0080"));
                }
            }
        }

        /// <summary>
        /// A value indicating whether the sample door is open.
        /// </summary>
        public bool ErrorSampleDoorOpen
        {
            get => m_ErrorSampleDoorOpen;

            private set
            {
                if (m_ErrorSampleDoorOpen != value)
                {
                    m_ErrorSampleDoorOpen = value;
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001A_5o^\u001b[#.x"));
                }
            }
        }
        #endregion

        /// <summary>
        /// Gets a value indicating whether this <see cref="T:StatusInformationViewModel"/> is expanded.
        /// </summary>
        /// <value>Indicates whether [running] [the system running].</value>
        public bool SampleProcessingIsExpanded
        {
            get => m_SampleProcessingIsExpanded;

            set
            {
                if (m_SampleProcessingIsExpanded != value)
                {
                    // Raises its notification only on a real change, so repeated process starts
                    // while already expanded stay silent.
                    m_SampleProcessingIsExpanded = value;
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001A_8kH\\H~9oS\u001bB~\"tJf"));
                }
            }
        }

        /// <summary>
        /// Gets or sets the visibility latch button.
        /// </summary>
        /// <value>
        /// The visibility latch button.
        /// </value>
        public Visibility VisibilityLatchButton
        {

            get => m_VisibilityLatchButton;

            private set
            {
                // The unlatch value takes the latch value from before the change. Collapsed to
                // Visible makes unlatch Collapsed, and Visible to Collapsed makes unlatch Visible,
                // so after a change the two buttons show opposite states. Both notifications
                // follow the two field writes.
                if (m_VisibilityLatchButton != value)
                {
                    m_VisibilityUnlatchButton = m_VisibilityLatchButton;
                    m_VisibilityLatchButton = value;
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001A_5h[O^\u0012L#i~"));
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001A_5g\u001dK~ ~o\u001dJ\u007f"));
                }
            }
        }
        /// <summary>
        /// Gets the visibility unlatch button.
        /// </summary>
        /// <value>
        /// The visibility unlatch button.
        /// </value>
        public Visibility VisibilityUnlatchButton => m_VisibilityUnlatchButton;

        /// <summary>
        /// The latch and unlatch commands and their end and error handlers write it.
        /// IsProcessAssignmentRunning reads it negated.
        /// </summary>
        public bool LatchUnlatchProcessNotInProgress
        {
            get => m_LatchUnlatchProcessNotInProgress;

            set
            {
                if (m_LatchUnlatchProcessNotInProgress != value)
                {
                    m_LatchUnlatchProcessNotInProgress = value;
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001A~5S\u0000OeCU\u0017E}9@\u000b@0H[\u0011E\u0006\b4@j"));
                }
            }
        }

        public Visibility DisplayCartridgeExpiredDate
        {
            get => m_DisplayCartridgeExpiredDate;
            set
            {
                // The info element is set to the opposite of the date element. Visible makes info
                // Collapsed, and Collapsed or Hidden makes info Visible. The second notification
                // refreshes the info binding, which has no setter of its own.
                if (m_DisplayCartridgeExpiredDate != value)
                {
                    m_DisplayCartridgeExpiredDate = value;
                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001D^#|_\u000bP,\u0011Np/\u000b^^\u0014{U\u0011A"));

                    if (value == Visibility.Visible)
                    {
                        m_DisplayCartridgeExpiredInfo = Visibility.Collapsed;
                    }
                    else
                    {
                        m_DisplayCartridgeExpiredInfo = Visibility.Visible;
                    }

                    OnPropertyChanged(mDlECpgBQAx99SoN.TASybC3wR("\u0087\t\njx\u000e\u0010t\fl}\u0001F,#|_\u000bP,\u0011Np/\u000b^^iN\u001eW["));
                }
            }
        }

        /// <summary>
        /// Read-only; it changes only through the DisplayCartridgeExpiredDate setter.
        /// </summary>
        public Visibility DisplayCartridgeExpiredInfo => m_DisplayCartridgeExpiredInfo;

        #endregion

        #region Methods
        /// <summary>
        /// Called when [dispose].
        /// </summary>
        protected override void OnDisposeManagedResources()
        {
            // Base cleanup runs first, and then the subscriptions are removed so the aggregator no
            // longer calls into this instance.
            base.OnDisposeManagedResources();

            UnregisterEvents();
        }

        /// <summary>
        /// Called when this instance is initializing.
        /// </summary>
        private void CreateLocalCommands()
        {
            // Each command gets this view model together with its execute and can-execute
            // delegates. The constructor calls this before anything re-evaluates them.
            m_SetLoadCommand = new WelreviaCommand(this, OnSetLoadCommand, OnSetLoadCommandCanExecute);
            m_SetParkCommand = new WelreviaCommand(this, OnSetParkCommand, OnSetParkCommandCanExecute);
            m_LatchCartridgeCommand = new WelreviaCommand(this, OnLatchCartridgeCommand, OnLatchCartridgeCommandCanExecute);
            m_UnlatchCartridgeCommand = new WelreviaCommand(this, OnUnlatchCartridgeCommand, OnUnlatchCartridgeCommandCanExecute);
            m_ConnectCommand = new WelreviaCommand(this, OnConnectCommand, OnConnectCommandCanExecute);
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Interacts with a lot of events.")]
        public void Initialize()
        {
            // The method body is empty. The services are resolved lazily by their properties on
            // first use.
            ResolveDependencies();

            // Builds the grid: one row per RowId value, each holding one sample per Position
            // value, all starting as RawData. For example, if RowId held only A to H, Rows would
            // get eight rows.
            Array values = Enum.GetValues(typeof(RowId));
            for (var i = 0; i < Enum.GetValues(typeof(RowId)).Length; i++)
            {
                var row = new ProcessRowPresentationModel();

                for (var j = 0; j < Enum.GetValues(typeof(Position)).Length; j++)
                {
                    row.Positions.Add(new ProcessSamplePresentationModel
                    {
                        SampleContent = RunSampleTypes.RawData // Assume sample available by default
                    });
                }

                // Identifiers follow the order that Enum.GetValues returns (ascending value). The
                // PhysicalRow properties search by identifier, so they do not depend on this
                // order.
                row.RowIdentifier = (RowId)values.GetValue(i);

                Rows.Add(row);
            }

            // The subscriptions are made before the current status is read. A change published
            // after subscribing therefore still updates the properties, and the reads below seed
            // the initial values.
            RegisterEvents();

            // Initialize current instrument and cartridge status
            InstrumentStatus status = HardwareStatusController.GetInstrumentStatus();
            // Seeding the error flags also runs ReevaluateCommandsCanExecute, so the buttons
            // reflect the real instrument state from the start.
            SetInstrumentStatus(status);
            Cartridge cartridge = HardwareStatusController.GetCartridgeInformation();
            SetCartridgeInformation(cartridge);

            SetUserRelatedDisplayInformation();
        }

        /// <summary>
        /// Resolves the profile service on every call. A profile that can perform QC shows the
        /// expiration date, and any other shows the alternative info element instead.
        /// </summary>
        private void SetUserRelatedDisplayInformation()
        {
            IProcessProfileService processProfileService = Resolve<IProcessProfileService>();
            if (processProfileService.CanPerformQCProfile())
            {
                DisplayCartridgeExpiredDate= Visibility.Visible;
            }
            else
            {
                DisplayCartridgeExpiredDate = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Registers the events.
        /// </summary>
        private void RegisterEvents()
        {
            // Each group helper checks Contains before subscribing. Calling this from both
            // Initialize and OnSessionStarted therefore leaves a single subscription per handler.
            RegisterCommonStatusEvents();
            RegisterProcessEvents();
            RegisterCalibrationEvents();

            RegisterDetailedEditEvent();
            RegisterConnectEvents();
            RegisterLongSystemOperationEvent();
        }

        /// <summary>
        /// Registers the common status events.
        /// </summary>
        private void RegisterCommonStatusEvents()
        {
            // Status, cartridge and availability changes keep the error flags and cartridge
            // properties current between explicit refreshes.
            if (!EventAggregator.GetEvent<InstrumentStatusChangedEvent>()
                .Contains(OnInstrumentStatusEvent))
                EventAggregator.GetEvent<InstrumentStatusChangedEvent>()
                    .Subscribe(OnInstrumentStatusEvent);
            if (!EventAggregator.GetEvent<CartridgeStateChangedEvent>()
                .Contains(OnCartridgeStateChangedEvent))
                EventAggregator.GetEvent<CartridgeStateChangedEvent>()
                    .Subscribe(OnCartridgeStateChangedEvent);
            if (!EventAggregator.GetEvent<DeviceAvailableEvent>()
                .Contains(OnDeviceAvailableChanged))
                EventAggregator.GetEvent<DeviceAvailableEvent>()
                    .Subscribe(OnDeviceAvailableChanged);
        }

        /// <summary>
        /// Registers the process events.
        /// </summary>
        private void RegisterProcessEvents()
        {
            // These handlers drive the row and position highlighting during runs, and process
            // start and end drive m_IsProcessing.
            if (!EventAggregator.GetEvent<RunProfileActionStartedEvent>()
                .Contains(OnActionStarted))
                EventAggregator.GetEvent<RunProfileActionStartedEvent>()
                    .Subscribe(OnActionStarted);
            if (!EventAggregator.GetEvent<RunStartedEvent>()
                .Contains(OnRunStarted))
                EventAggregator.GetEvent<RunStartedEvent>()
                    .Subscribe(OnRunStarted);
            if (!EventAggregator.GetEvent<RunProfileRepetitionStartedEvent>()
                .Contains(OnRunProfileRepetitionStarted))
                EventAggregator.GetEvent<RunProfileRepetitionStartedEvent>()
                    .Subscribe(OnRunProfileRepetitionStarted);
            if (!EventAggregator.GetEvent<RunFinishedEvent>()
                .Contains(OnRunFinished))
                EventAggregator.GetEvent<RunFinishedEvent>()
                    .Subscribe(OnRunFinished);
            if (!EventAggregator.GetEvent<ProcessStartedEvent>()
                .Contains(OnProcessStarted))
                EventAggregator.GetEvent<ProcessStartedEvent>()
                    .Subscribe(OnProcessStarted);
            if (!EventAggregator.GetEvent<ProcessFinishedEvent>()
                .Contains(OnProcessFinished))
                EventAggregator.GetEvent<ProcessFinishedEvent>()
                    .Subscribe(OnProcessFinished);
            if (!EventAggregator.GetEvent<ProcessAbortedEvent>()
                .Contains(OnProcessAborted))
                EventAggregator.GetEvent<ProcessAbortedEvent>()
                    .Subscribe(OnProcessAborted);
            if (!EventAggregator.GetEvent<ProcessErrorEvent>()
                .Contains(OnProcessError))
                EventAggregator.GetEvent<ProcessErrorEvent>()
                    .Subscribe(OnProcessError);
        }

        /// <summary>
        /// Registers the detailed edit event handler.
        /// </summary>
        private void RegisterDetailedEditEvent()
        {
            // Detail-edit enter and leave toggle m_IsNotCommandingDevice, which gates the four
            // device commands.
            if (!EventAggregator.GetEvent<DetailEditEnterEvent>()
                .Contains(OnDetailEditEnter))
                EventAggregator.GetEvent<DetailEditEnterEvent>()
                    .Subscribe(OnDetailEditEnter);
            if (!EventAggregator.GetEvent<DetailEditLeaveEvent>()
                .Contains(OnDetailEditLeave))
                EventAggregator.GetEvent<DetailEditLeaveEvent>()
                    .Subscribe(OnDetailEditLeave);
        }

        /// <summary>
        /// Registers the long system operation event handler.
        /// </summary>
        private void RegisterLongSystemOperationEvent()
        {
            // These subscriptions toggle m_IsLongSystemOperationRunning.
            if (!EventAggregator.GetEvent<LongSystemOperationStartedEvent>()
                .Contains(OnLongSystemOperationStarted))
                EventAggregator.GetEvent<LongSystemOperationStartedEvent>()
                    .Subscribe(OnLongSystemOperationStarted);
            if (!EventAggregator.GetEvent<LongSystemOperationEndedEvent>()
                .Contains(OnLongSystemOperationEnded))
                EventAggregator.GetEvent<LongSystemOperationEndedEvent>()
                    .Subscribe(OnLongSystemOperationEnded);
        }



        /// <summary>
        /// Registers the calibration events.
        /// </summary>
        private void RegisterCalibrationEvents()
        {
            // Calibration start and end reuse the process logic: start sets m_IsProcessing, and
            // finish, abort or error calls CleanUpAtProcessEnd.
            if (!EventAggregator.GetEvent<CalibrationStartedEvent>()
                .Contains(OnCalibrationStarted))
                EventAggregator.GetEvent<CalibrationStartedEvent>()
                    .Subscribe(OnCalibrationStarted);
            if (!EventAggregator.GetEvent<CalibrationFinishedEvent>()
                .Contains(OnCalibrationFinished))
                EventAggregator.GetEvent<CalibrationFinishedEvent>()
                    .Subscribe(OnCalibrationFinished);
            if (!EventAggregator.GetEvent<CalibrationAbortedEvent>()
                .Contains(OnCalibrationAborted))
                EventAggregator.GetEvent<CalibrationAbortedEvent>()
                    .Subscribe(OnCalibrationAborted);
            if (!EventAggregator.GetEvent<CalibrationErrorEvent>()
                .Contains(OnCalibrationError))
                EventAggregator.GetEvent<CalibrationErrorEvent>()
                    .Subscribe(OnCalibrationError);
        }

        /// <summary>
        /// Registers the connect events.
        /// </summary>
        private void RegisterConnectEvents()
        {
            // All five connect-related handlers only re-evaluate the commands.
            if (!EventAggregator.GetEvent<ConnectToDeviceFinishedEvent>()
                .Contains(OnConnectToDeviceFinished))
                EventAggregator.GetEvent<ConnectToDeviceFinishedEvent>()
                    .Subscribe(OnConnectToDeviceFinished);
            if (!EventAggregator.GetEvent<HardwareStatusErrorEvent>()
                .Contains(OnHardwareStatusErrorDetected))
                EventAggregator.GetEvent<HardwareStatusErrorEvent>()
                    .Subscribe(OnHardwareStatusErrorDetected);
            if (!EventAggregator.GetEvent<ConnectToDeviceStartedEvent>()
                .Contains(OnConnectToDeviceStarted))
                EventAggregator.GetEvent<ConnectToDeviceStartedEvent>()
                    .Subscribe(OnConnectToDeviceStarted);
            if (!EventAggregator.GetEvent<DisconnectFromDeviceFinishedEvent>()
                .Contains(OnDisconnectFromDeviceFinished))
                EventAggregator.GetEvent<DisconnectFromDeviceFinishedEvent>()
                    .Subscribe(OnDisconnectFromDeviceFinished);
            if (!EventAggregator.GetEvent<DisconnectFromDeviceStartedEvent>()
                .Contains(OnDisconnectFromDeviceStarted))
                EventAggregator.GetEvent<DisconnectFromDeviceStartedEvent>()
                    .Subscribe(OnDisconnectFromDeviceStarted);
        }

        /// <summary>
        /// Unregisters the events.
        /// </summary>
        private void UnregisterEvents()
        {
            // This also removes latch and unlatch handlers that stay subscribed when an operation
            // was still pending at session end or disposal.
            UnregisterCommonStatusEvents();
            UnregisterProcessEvents();
            UnregisterCalibrationEvents();
            UnregisterLatchUnlatchEvents();
            UnregisterDetailEditEvents();
            UnregisterConnectEvents();
        }

        /// <summary>
        /// Unregisters the common status events.
        /// </summary>
        private void UnregisterCommonStatusEvents()
        {
            // With the Contains guards, running this a second time (for example, session end
            // followed by disposal) changes nothing.
            if (EventAggregator.GetEvent<InstrumentStatusChangedEvent>()
                .Contains(OnInstrumentStatusEvent))
                EventAggregator.GetEvent<InstrumentStatusChangedEvent>()
                    .Unsubscribe(OnInstrumentStatusEvent);
            if (EventAggregator.GetEvent<CartridgeStateChangedEvent>()
                .Contains(OnCartridgeStateChangedEvent))
                EventAggregator.GetEvent<CartridgeStateChangedEvent>()
                    .Unsubscribe(OnCartridgeStateChangedEvent);
            if (EventAggregator.GetEvent<DeviceAvailableEvent>()
                .Contains(OnDeviceAvailableChanged))
                EventAggregator.GetEvent<DeviceAvailableEvent>()
                    .Unsubscribe(OnDeviceAvailableChanged);
        }

        /// <summary>
        /// Unregisters the process events.
        /// </summary>
        private void UnregisterProcessEvents()
        {
            // Removes the same seven process and run handlers that RegisterProcessEvents adds, in
            // a different order, which does not matter.
            if (EventAggregator.GetEvent<ProcessStartedEvent>()
                .Contains(OnProcessStarted))
                EventAggregator.GetEvent<ProcessStartedEvent>()
                    .Unsubscribe(OnProcessStarted);
            if (EventAggregator.GetEvent<ProcessFinishedEvent>()
                .Contains(OnProcessFinished))
                EventAggregator.GetEvent<ProcessFinishedEvent>()
                    .Unsubscribe(OnProcessFinished);
            if (EventAggregator.GetEvent<ProcessAbortedEvent>()
                .Contains(OnProcessAborted))
                EventAggregator.GetEvent<ProcessAbortedEvent>()
                    .Unsubscribe(OnProcessAborted);
            if (EventAggregator.GetEvent<ProcessErrorEvent>()
                .Contains(OnProcessError))
                EventAggregator.GetEvent<ProcessErrorEvent>()
                    .Unsubscribe(OnProcessError);
            if (EventAggregator.GetEvent<RunProfileActionStartedEvent>()
                .Contains(OnActionStarted))
                EventAggregator.GetEvent<RunProfileActionStartedEvent>()
                    .Unsubscribe(OnActionStarted);
            if (EventAggregator.GetEvent<RunStartedEvent>()
                .Contains(OnRunStarted))
                EventAggregator.GetEvent<RunStartedEvent>()
                    .Unsubscribe(OnRunStarted);
            if (EventAggregator.GetEvent<RunProfileRepetitionStartedEvent>()
                .Contains(OnRunProfileRepetitionStarted))
                EventAggregator.GetEvent<RunProfileRepetitionStartedEvent>()
                    .Unsubscribe(OnRunProfileRepetitionStarted);
        }



        /// <summary>
        /// Unregisters the calibration events.
        /// </summary>
        private void UnregisterCalibrationEvents()
        {
            if (EventAggregator.GetEvent<CalibrationStartedEvent>()
                .Contains(OnCalibrationStarted))
                EventAggregator.GetEvent<CalibrationStartedEvent>()
                    .Unsubscribe(OnCalibrationStarted);
            if (EventAggregator.GetEvent<CalibrationFinishedEvent>()
                .Contains(OnCalibrationFinished))
                EventAggregator.GetEvent<CalibrationFinishedEvent>()
                    .Unsubscribe(OnCalibrationFinished);
            if (EventAggregator.GetEvent<CalibrationAbortedEvent>()
                .Contains(OnCalibrationAborted))
                EventAggregator.GetEvent<CalibrationAbortedEvent>()
                    .Unsubscribe(OnCalibrationAborted);
            if (EventAggregator.GetEvent<CalibrationErrorEvent>()
                .Contains(OnCalibrationError))
                EventAggregator.GetEvent<CalibrationErrorEvent>()
                    .Unsubscribe(OnCalibrationError);
        }

        /// <summary>
        /// Unregisters the latch unlatch events.
        /// </summary>
        private void UnregisterLatchUnlatchEvents()
        {

            // The latch and unlatch handlers are subscribed only while an operation is pending, so
            // here they are usually already absent and the guards skip them.
            if (EventAggregator.GetEvent<LatchCartridgeEndEvent>()
                .Contains(OnLatchCartridgeFinished))
                EventAggregator.GetEvent<LatchCartridgeEndEvent>()
                    .Unsubscribe(OnLatchCartridgeFinished);
            if (EventAggregator.GetEvent<UnlatchCartridgeEndEvent>()
                .Contains(OnUnlatchCartridgeFinished))
                EventAggregator.GetEvent<UnlatchCartridgeEndEvent>()
                    .Unsubscribe(OnUnlatchCartridgeFinished);
            if (EventAggregator.GetEvent<MaintenanceErrorEvent>()
                .Contains(OnLatchUnlatchCartridgeError))
                EventAggregator.GetEvent<MaintenanceErrorEvent>()
                    .Unsubscribe(OnLatchUnlatchCartridgeError);
        }

        /// <summary>
        /// Unregisters the detail edit events.
        /// </summary>
        private void UnregisterDetailEditEvents()
        {
            // Removes both detail-edit handlers, so m_IsNotCommandingDevice keeps its last value
            // after this point.
            if (EventAggregator.GetEvent<DetailEditEnterEvent>()
                .Contains(OnDetailEditEnter))
                EventAggregator.GetEvent<DetailEditEnterEvent>()
                    .Unsubscribe(OnDetailEditEnter);
            if (EventAggregator.GetEvent<DetailEditLeaveEvent>()
                .Contains(OnDetailEditLeave))
                EventAggregator.GetEvent<DetailEditLeaveEvent>()
                    .Unsubscribe(OnDetailEditLeave);
        }

        

        /// <summary>
        /// Unregisters the connect events.
        /// </summary>
        private void UnregisterConnectEvents()
        {
            // Removes the five connect, disconnect and hardware-error handlers added by
            // RegisterConnectEvents.
            if (EventAggregator.GetEvent<ConnectToDeviceFinishedEvent>()
                .Contains(OnConnectToDeviceFinished))
                EventAggregator.GetEvent<ConnectToDeviceFinishedEvent>()
                    .Unsubscribe(OnConnectToDeviceFinished);
            if (EventAggregator.GetEvent<HardwareStatusErrorEvent>()
                .Contains(OnHardwareStatusErrorDetected))
                EventAggregator.GetEvent<HardwareStatusErrorEvent>()
                    .Unsubscribe(OnHardwareStatusErrorDetected);
            if (EventAggregator.GetEvent<ConnectToDeviceStartedEvent>()
                .Contains(OnConnectToDeviceStarted))
                EventAggregator.GetEvent<ConnectToDeviceStartedEvent>()
                    .Unsubscribe(OnConnectToDeviceStarted);
            if (EventAggregator.GetEvent<DisconnectFromDeviceFinishedEvent>()
                .Contains(OnDisconnectFromDeviceFinished))
                EventAggregator.GetEvent<DisconnectFromDeviceFinishedEvent>()
                    .Unsubscribe(OnDisconnectFromDeviceFinished);
            if (EventAggregator.GetEvent<DisconnectFromDeviceStartedEvent>()
                .Contains(OnDisconnectFromDeviceStarted))
                EventAggregator.GetEvent<DisconnectFromDeviceStartedEvent>()
                    .Unsubscribe(OnDisconnectFromDeviceStarted);
        }

        /// <summary>
        /// Ignores the event data and re-queries the controller, so the error flags come from a
        /// complete, current status.
        /// </summary>
        private void OnDeviceAvailableChanged(DeviceAvailableEventArgument e)
        {
            SetInstrumentStatus(HardwareStatusController.GetInstrumentStatus());
        }

        /// <summary>
        /// When the run carries no row, the active flags are left as they are. Otherwise exactly
        /// the rows whose identifier equals the run row's RowId become active. For example, a run
        /// row B makes row B active and all others inactive.
        /// </summary>
        private void OnRunStarted(RunStartedEventArgument e)
        {
            if (e.CurrentRunRow != null)
            {
                foreach (ProcessRowPresentationModel rowModel in Rows)
                {
                    rowModel.IsCurrentlyActive = rowModel.RowIdentifier == e.CurrentRunRow.RowId;
                }
            }
        }

        /// <summary>
        /// Acts only when exactly one row is active; none or several leaves the samples untouched.
        /// The compound OR adds the RawData bits to each sample's existing content and keeps any
        /// other bits, such as a preview marker.
        /// </summary>
        private void OnRunFinished(EmptyEventArgument e)
        {
            if (Rows.Count(row => row.IsCurrentlyActive) == 1)
            {
                ProcessRowPresentationModel currentRow = Rows.First(row => row.IsCurrentlyActive);
                foreach (ProcessSamplePresentationModel position in
                    currentRow.Positions)
                    position.SampleContent |= RunSampleTypes.RawData;

            }
        }

        /// <summary>
        /// Rows listed in ActiveRows are flagged for this run and get VisualizedPreview samples,
        /// and all other rows are reset to RawData. For example, with ActiveRows {A, C}, rows A and
        /// C show previews and B, D to H show raw data.
        /// </summary>
        private void OnRunProfileRepetitionStarted(RunProfileRepetitionStartedEventArgument e)
        {
            foreach (ProcessRowPresentationModel rowModel in Rows)
            {
                rowModel.IsProcessedInThisRun = e.ActiveRows.Contains(rowModel.RowIdentifier);

                foreach (ProcessSamplePresentationModel position in rowModel.Positions)
                    if (rowModel.IsProcessedInThisRun)
                        position.SampleContent = RunSampleTypes.VisualizedPreview;
                    else
                        position.SampleContent = RunSampleTypes.RawData;
            }

            // Each position model is activated exactly when its ThePosition appears in the event's
            // ActivePositions; the others are deactivated.
            foreach (ProcessPositionPresentationModel modelPosition in m_PositionModelsAll)
            {
                modelPosition.IsActivated = e.ActivePositions.Contains(modelPosition.ThePosition);
            }
        }

        /// <summary>
        /// Event handler for cartridge state events.
        /// </summary>
        /// <param name="e">event arguments.</param>
        private void OnCartridgeStateChangedEvent(CartridgeStateChangedEventArgument e)
        {
            // Expiration date and type are set first. The expiry and calibration labels are then
            // generated from the controller's current cartridge, not from this event's fields.
            CurrentCartridgeExpirationDate = e.ExpirationDate;
            CurrentCartridgeTypeByName = e.CartridgeType;
            GenerateCalibrationAndExpiryStates();

            CurrentCalRuns = e.CalibrationRunsLeft;
            CurrentCartridgeId = e.CartridgeId;
            CurrentRemainingRuns = e.RunsLeft;
            // Only this handler sets the plugged-in flag.
            CurrentCartridgePluggedIn = e.PluggedIn;
        }

        /// <summary>
        /// Called when [latch cartridge finished].
        /// </summary>
        private void OnLatchCartridgeFinished(EmptyEventArgument e)
        {
            // Completion removes the shared error subscription and its own end subscription, so
            // the next latch attempt starts with fresh subscriptions.
            if (EventAggregator.GetEvent<MaintenanceErrorEvent>()
                .Contains(OnLatchUnlatchCartridgeError))
                EventAggregator.GetEvent<MaintenanceErrorEvent>()
                    .Unsubscribe(OnLatchUnlatchCartridgeError);

            if (EventAggregator.GetEvent<LatchCartridgeEndEvent>()
                .Contains(OnLatchCartridgeFinished))
                EventAggregator.GetEvent<LatchCartridgeEndEvent>()
                    .Unsubscribe(OnLatchCartridgeFinished);

            LatchUnlatchProcessNotInProgress = true;
            // A successful latch hides the latch button; through the VisibilityLatchButton setter,
            // the unlatch button takes the previous latch value.
            VisibilityLatchButton = Visibility.Collapsed;

            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Called when [unlatch cartridge finished].
        /// </summary>
        private void OnUnlatchCartridgeFinished(EmptyEventArgument e)
        {
            // Same teardown as latch completion, but for the unlatch end event.
            if (EventAggregator.GetEvent<MaintenanceErrorEvent>()
                .Contains(OnLatchUnlatchCartridgeError))
                EventAggregator.GetEvent<MaintenanceErrorEvent>()
                    .Unsubscribe(OnLatchUnlatchCartridgeError);
            if (EventAggregator.GetEvent<UnlatchCartridgeEndEvent>()
                .Contains(OnUnlatchCartridgeFinished))
                EventAggregator.GetEvent<UnlatchCartridgeEndEvent>()
                    .Unsubscribe(OnUnlatchCartridgeFinished);

            LatchUnlatchProcessNotInProgress = true;
            // A successful unlatch shows the latch button, so the user can latch the cartridge
            // again.
            VisibilityLatchButton = Visibility.Visible;

            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Called when [latch unlatch cartridge error].
        /// </summary>
        /// <param name="e">The <see cref="MaintenanceErrorEventArgument"/> instance containing the event data.</param>
        private void OnLatchUnlatchCartridgeError(MaintenanceErrorEventArgument e)
        {
            // The handler cannot tell whether a latch or an unlatch failed, so it removes the
            // error subscription and both end subscriptions.
            if (EventAggregator.GetEvent<MaintenanceErrorEvent>()
                .Contains(OnLatchUnlatchCartridgeError))
                EventAggregator.GetEvent<MaintenanceErrorEvent>()
                    .Unsubscribe(OnLatchUnlatchCartridgeError);
            if (EventAggregator.GetEvent<UnlatchCartridgeEndEvent>()
                .Contains(OnUnlatchCartridgeFinished))
                EventAggregator.GetEvent<UnlatchCartridgeEndEvent>()
                    .Unsubscribe(OnUnlatchCartridgeFinished);
            if (EventAggregator.GetEvent<LatchCartridgeEndEvent>()
                .Contains(OnLatchCartridgeFinished))
                EventAggregator.GetEvent<LatchCartridgeEndEvent>()
                    .Unsubscribe(OnLatchCartridgeFinished);
            // Releasing the in-progress state lets the next re-evaluation enable the device
            // commands again.
            if (!m_LatchUnlatchProcessNotInProgress)
                LatchUnlatchProcessNotInProgress = true;

            // The dialog shows the error text carried by the event, unlike the synchronous failure
            // paths, which use the exception.
            Resolve<IErrorDialog>().ShowDialog(e.ErrorText);
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Sets all positions in the row.
        /// </summary>
        /// <param name="state">if set to <c>true</c> [state].</param>
        private void SetAllPositions(bool state)
        {
            // Sets IsActivated on all five position models at once; CleanUpAtProcessEnd calls it
            // with false.
            foreach (ProcessPositionPresentationModel bar in m_PositionModelsAll)
                bar.IsActivated = state;
        }

        /// <summary>
        /// Called when [process started].
        /// </summary>
        /// <param name="e">The <see cref="EmptyEventArgument"/> instance containing the event data.</param>
        private void OnProcessStarted(EmptyEventArgument e)
        {
            // Marks processing, expands the sample-processing area and disables the four device
            // commands.
            m_IsProcessing = true;
            SampleProcessingIsExpanded = true;
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Called when [calibration started].
        /// </summary>
        /// <param name="e">The <see cref="EmptyEventArgument"/> instance containing the event data.</param>
        private void OnCalibrationStarted(EmptyEventArgument e)
        {
            // Calibration uses the same processing flag as a process, so the same commands are
            // blocked.
            m_IsProcessing = true;
            SampleProcessingIsExpanded = true;
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Called when [process finished].
        /// </summary>
        /// <param name="e">The <see cref="ProcessFinishedEventArgument"/> instance containing the event data.</param>
        private void OnProcessFinished(ProcessFinishedEventArgument e)
        {
            // Finish, abort and error for both processes and calibrations all end in
            // CleanUpAtProcessEnd, so the end-state logic lives in one place.
            CleanUpAtProcessEnd();
        }

        private void OnLongSystemOperationStarted(EmptyEventArgument e)
        {
            // Blocks latch, unlatch, park and load until the matching end event arrives.
            m_IsLongSystemOperationRunning = true;
            ReevaluateCommandsCanExecute();
        }

        private void OnLongSystemOperationEnded(EmptyEventArgument e)
        {
            // Re-enables the commands blocked by the long operation, provided no other gate still
            // holds.
            m_IsLongSystemOperationRunning = false;
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Called when [calibration finished].
        /// </summary>
        /// <param name="e">The <see cref="EmptyEventArgument"/> instance containing the event data.</param>
        private void OnCalibrationFinished(EmptyEventArgument e)
        {
            CleanUpAtProcessEnd();
        }

        /// <summary>
        /// Called when [process aborted].
        /// </summary>
        /// <param name="e">The <see cref="ProcessAbortedEventArgument"/> instance containing the event data.</param>
        private void OnProcessAborted(ProcessAbortedEventArgument e)
        {
            CleanUpAtProcessEnd();
        }

        /// <summary>
        /// Called when [calibration aborted].
        /// </summary>
        /// <param name="e">The <see cref="EmptyEventArgument"/> instance containing the event data.</param>
        private void OnCalibrationAborted(EmptyEventArgument e)
        {
            CleanUpAtProcessEnd();
        }

        /// <summary>
        /// Called when [process error].
        /// </summary>
        /// <param name="e">The <see cref="ProcessErrorEventArgument"/> instance containing the event data.</param>
        private void OnProcessError(ProcessErrorEventArgument e)
        {
            CleanUpAtProcessEnd();
        }

        /// <summary>
        /// Called when [calibration error].
        /// </summary>
        /// <param name="e">The <see cref="CalibrationErrorEventArgument"/> instance containing the event data.</param>
        private void OnCalibrationError(CalibrationErrorEventArgument e)
        {
            CleanUpAtProcessEnd();
        }

        /// <summary>
        /// Cleans up after process end.
        /// </summary>
        private void CleanUpAtProcessEnd()
        {
            // Collapses the area, clears all row and position highlighting, and only then clears
            // m_IsProcessing and re-evaluates, so the commands come back after the display is
            // reset.
            SampleProcessingIsExpanded = false;
            ResetRowIndicators();
            SetAllPositions(false);
            m_IsProcessing = false;
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Resets the row indicators.
        /// </summary>
        private void ResetRowIndicators()
        {
            // Clears all three row flags and returns every sample to RawData, undoing the
            // highlighting set by OnRunStarted, OnRunProfileRepetitionStarted and OnActionStarted.
            foreach (ProcessRowPresentationModel rowModel in Rows)
            {
                rowModel.IsCurrentlyActive = false;
                rowModel.IsCurrentlyProcessed = false;
                rowModel.IsProcessedInThisRun = false;

                foreach (ProcessSamplePresentationModel position in rowModel.Positions)
                    position.SampleContent = RunSampleTypes.RawData;
            }

            // Position models lose both their processed and activated flags, matching the row
            // reset above.
            foreach (ProcessPositionPresentationModel positionModel in m_PositionModelsAll)
            {
                positionModel.IsCurrentlyProcessed = false;
                positionModel.IsActivated = false;
            }
        }

        /// <summary>
        /// Called when [instrument status event].
        /// </summary>
        /// <param name="e">The <see cref="InstrumentStatusChangedEventArgument"/> instance containing the event data.</param>
        private void OnInstrumentStatusEvent(InstrumentStatusChangedEventArgument e)
        {
            // Uses the status carried by the event directly, whereas OnDeviceAvailableChanged
            // re-queries the controller.
            SetInstrumentStatus(e.Status);
        }

        /// <summary>
        /// Sets the instrument status.
        /// </summary>
        /// <param name="status">The status.</param>
        private void SetInstrumentStatus(InstrumentStatus status)
        {
            // When connected, each error flag is the negation of its status field. For example,
            // CartridgeDoorClosed false gives ErrorCartridgeDoorOpen true. When disconnected, only
            // the offline flag is shown, because the other readings are treated as unknown and
            // cleared.
            if (status.Connected)
            {
                ErrorCartridgeDoorOpen = !status.CartridgeDoorClosed;
                ErrorCartridgeUnlatched = !status.CartridgeLatched;
                ErrorConnectionOffline = !status.Connected;
                ErrorPressure1Low = !status.Pressure1;
                ErrorPressure2Low = !status.Pressure2;
                ErrorSampleDoorOpen = !status.SampleDoorClosed;
            }
            else
            {
                ErrorCartridgeDoorOpen = false;
                ErrorCartridgeUnlatched = false;
                // In this branch status.Connected is false, so the offline flag becomes true.
                ErrorConnectionOffline = !status.Connected;
                ErrorPressure1Low = false;
                ErrorPressure2Low = false;
                ErrorSampleDoorOpen = false;
            }

            // Error flags feed the connect predicate, and device availability feeds the other
            // four, so all commands are recomputed.
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Generates the calibration and expiry states.
        /// </summary>
        private void GenerateCalibrationAndExpiryStates()
        {
            // Reads the cartridge from the controller instead of taking a parameter, so the result
            // depends on the controller's state at the time of the call.
            Cartridge theCartridge = HardwareStatusController.GetCartridgeInformation();

            if (theCartridge != null)
            {
                // Fill in Expiration statuses
                if (theCartridge.ExpirationDate == DateTime.MinValue)
                {
                    // The MinValue marker means the controller has no expiration date, which is
                    // reported as no data.
                    CurrentExpiryStatus = Labels.StatusInformationView_CartridgeStatusNoData;
                }
                else if (theCartridge.ExpirationDate <= DateTime.Now)
                {
                    // An expiration at or before the current local time counts as expired; a date
                    // exactly equal to now is expired, and anything later is valid.
                    CurrentExpiryStatus = Labels.StatusInformationView_CartridgeExpiryDateExpired;
                }
                else
                {
                    CurrentExpiryStatus = Labels.StatusInformationView_CartridgeExpiryDateValid;
                }
            }
            else
            {
                CurrentExpiryStatus = Labels.StatusInformationView_CartridgeStatusNoData;
            }

            // Fill in Calibration statuses
            var instrumentConnection = Resolve<IHardwareStatusController>();

            // The calibration data is queried even when there is no cartridge, but it is used only
            // if a cartridge exists.
            CartridgeCalibrationData theCartridgeCalibration =
                instrumentConnection.GetCartridgeCalibrationData();

            // Decision table: no cartridge gives no data; cartridge without calibration data gives
            // not ok; data without a status gives no data plus a warning; a successful status
            // gives ok; an unsuccessful status gives conditional ok.
            if (theCartridge != null)
            {
                if (theCartridgeCalibration != null)
                {
                    if (theCartridgeCalibration.CalibrationStatus != null)
                    {
                        if (theCartridgeCalibration.CalibrationStatus.CalibrationSuccessfull)
                        {
                            CurrentCalibrationStatus = Labels.StatusInformationView_CartridgeStatusOk;
                        }
                        else
                        {
                            CurrentCalibrationStatus = Labels.StatusInformationView_CartridgeStatusConditionalOk;
                        }

                    }
                    else
                    {
                        CurrentCalibrationStatus = Labels.StatusInformationView_CartridgeStatusNoData;

                        // Calibration data that exists without a status is treated as
                        // inconsistent, so a warning is logged alongside the no-data label.
                        GetLogger().Log(LogLevel.Warning, LogCategory.General,
                            LogMessages.StatusInformationViewModel_InconsistentCartridgeData_LogMessage);
                    }
                }
                else
                {
                    CurrentCalibrationStatus = Labels.StatusInformationView_CartridgeStatusNotOk;
                }
            }
            else
            {
                CurrentCalibrationStatus = Labels.StatusInformationView_CartridgeStatusNoData;
            }
        }

        /// <summary>
        /// Sets the cartridge information.
        /// </summary>
        /// <param name="cartridge">The cartridge.</param>
        private void SetCartridgeInformation(Cartridge cartridge)
        {
            // A null cartridge resets every field to its empty form: the MinValue date, the
            // default type label, an empty id and zero run counts.
            if (cartridge != null)
            {
                CurrentCartridgeExpirationDate = cartridge.ExpirationDate;
                // A cartridge without a type gets an empty name, which differs from the
                // default-type label used when there is no cartridge at all.
                CurrentCartridgeTypeByName = cartridge.CartridgeType != null ? cartridge.CartridgeType.Name : String.Empty;
                CurrentCartridgeId = cartridge.CartridgeId;
                CurrentCalRuns = cartridge.RemainingNumberCalibration;
                CurrentRemainingRuns = cartridge.RemainingNumberRuns;
            }
            else
            {
                CurrentCartridgeExpirationDate = DateTime.MinValue;
                CurrentCartridgeTypeByName = Labels.StatusInformationView_CartridgeTypeDefault;
                CurrentCartridgeId = String.Empty;
                CurrentCalRuns = 0;
                CurrentRemainingRuns = 0;
            }

            // Runs after the fields are set. It reads the cartridge again from the controller
            // rather than using the argument.
            GenerateCalibrationAndExpiryStates();
        }

        /// <summary>
        /// Called when [action started].
        /// </summary>
        /// <param name="e">The <see cref="RunProfileActionStartedEventArgument"/> instance containing the event data.</param>
        private void OnActionStarted(RunProfileActionStartedEventArgument e)
        {
            // The PhysicalRow properties used below call First on Rows and throw
            // InvalidOperationException if no row carries the identifier. This handler therefore
            // works only after Initialize has built the grid.
            var translator = new EnumTranslator<ActionType>();

            CurrentAction = translator.Translate(e.Action).Translation;

            // Set both the process and physical rows
            PhysicalRowA.IsCurrentlyProcessed = e.Position == Position.A;
            // At most one row can be marked processed. A position outside A to H, such as WP,
            // clears all row flags.
            PhysicalRowB.IsCurrentlyProcessed = e.Position == Position.B;
            PhysicalRowC.IsCurrentlyProcessed = e.Position == Position.C;
            PhysicalRowD.IsCurrentlyProcessed = e.Position == Position.D;
            PhysicalRowE.IsCurrentlyProcessed = e.Position == Position.E;
            PhysicalRowF.IsCurrentlyProcessed = e.Position == Position.F;
            PhysicalRowG.IsCurrentlyProcessed = e.Position == Position.G;
            PhysicalRowH.IsCurrentlyProcessed = e.Position == Position.H;

            // The same rule applies to the five position models. For example, Position.Buf sets
            // only PositionModelBuf and clears every row and the other four models.
            PositionModelWP.IsCurrentlyProcessed = e.Position == Position.WP;
            PositionModelWI.IsCurrentlyProcessed = e.Position == Position.WI;
            PositionModelBuf.IsCurrentlyProcessed = e.Position == Position.Buf;
            PositionModelM1.IsCurrentlyProcessed = e.Position == Position.M1;
            PositionModelM2.IsCurrentlyProcessed = e.Position == Position.M2;
        }

        /// <summary>
        /// Event handler for detail edit enter events.
        /// </summary>
        /// <param name="e">event arguments.</param>
        private void OnDetailEditEnter(DetailEditEventArgument e)
        {
            // Opening a detail edit blocks the four device commands until OnDetailEditLeave; the
            // connect command is not affected.
            m_IsNotCommandingDevice = false;
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Event handler for detail edit leave events.
        /// </summary>
        /// <param name="e">event arguments.</param>
        private void OnDetailEditLeave(EmptyEventArgument e)
        {
            // Leaving the detail edit removes this gate. The commands still need all their other
            // conditions to be enabled.
            m_IsNotCommandingDevice = true;
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Resolves the dependencies.
        /// </summary>
        private void ResolveDependencies()
        {
        }

        /// <summary>
        /// Called when a session for this viewmodel has started.
        /// </summary>
        protected override void OnSessionStarted()
        {
            // Repeats Initialize's registration and status refresh without rebuilding Rows. A new
            // session therefore starts from the current instrument and cartridge state while
            // keeping the existing row grid.
            base.OnSessionStarted();

            RegisterEvents();

            // Initialize current instrument and cartridge status
            InstrumentStatus status = HardwareStatusController.GetInstrumentStatus();
            SetInstrumentStatus(status);
            Cartridge cartridge = HardwareStatusController.GetCartridgeInformation();
            SetCartridgeInformation(cartridge);

            SetUserRelatedDisplayInformation();
        }

        /// <summary>
        /// Called when a session for this viewmodel is ending.
        /// </summary>
        protected override void OnSessionEnding()
        {
            // The base hook runs first, and then all subscriptions are removed so that events
            // between sessions do not reach this instance.
            base.OnSessionEnding();

            UnregisterEvents();
        }

        /// <summary>
        /// Reevaluates the commands can execute.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            // Base re-evaluation runs first, then CanExecuteChanged is raised on all five local
            // commands, and finally the connecting-state notifications are raised. Every handler
            // that changes a gate (flags, status, detail edit, connect events) ends here.
            base.ReevaluateCommandsCanExecute();

            m_LatchCartridgeCommand.RaiseCanExecuteChanged();
            m_UnlatchCartridgeCommand.RaiseCanExecuteChanged();
            m_SetLoadCommand.RaiseCanExecuteChanged();
            m_SetParkCommand.RaiseCanExecuteChanged();
            m_ConnectCommand.RaiseCanExecuteChanged();
            UpdateIsConnectingState();
        }
        #endregion
    }
}

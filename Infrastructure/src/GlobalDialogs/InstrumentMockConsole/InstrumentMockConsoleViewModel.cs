/*
 * Runs a debug console for a mocked instrument: it lists mock property objects that can be
 * filtered, refreshed and sent, and it publishes simulated cartridge, instrument-id,
 * hardware-error and exception events. The constructor only builds the commands and registers the
 * show command with the global commands. Initialize must run before the console is used, because
 * it creates the property objects, their filtered collection view, the composite command wiring,
 * the refresh timer and the instrument status subscription. Cartridge commands write through the
 * run controller adapter's mock device properties and then publish a CartridgeEvent on the event
 * aggregator. ShowRequested and CloseRequested ask the view to open or close, while isOpen and
 * View are reset by OnWindowClosed.
 */
namespace Welrevia.Infrastructure.GlobalDialogs.InstrumentMockConsole
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Threading;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Commands;
    using Welrevia.Infrastructure.Events.HardwareStatusController;
    using Welrevia.Infrastructure.Events.RunController;
    using Welrevia.Infrastructure.Interfaces;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.ObjectModel.Models.Utilities;
    using HardwareStatusControllerEventData = Welrevia.ObjectModel.Models.Utilities.HardwareStatusControllerEventData;
    using RunControllerEventData = Welrevia.ObjectModel.Models.Utilities.RunControllerEventData;
    using Welrevia.Utility;
    using Welrevia.Utility.Wrappers;

    /// <summary>Represents the real-time debug console.</summary>
    public class InstrumentMockConsoleViewModel : ViewModelBase, IInstrumentMockConsoleViewModel
    {
        /// <summary>
        /// Compared with the hardware status controller's last used COM channel, so that the
        /// console closes when the connected instrument is not using this channel.
        /// </summary>
        private const string MockComChannel = "Mock";

        private bool isCartridgePluggedIn;
        private int remainingCalibrationRuns;
        private int remainingRuns;
        private ICollectionView mockProperties;
        private IList<InstrumentMockConsoleObject> mockCollection;
        private string filter;
        /// <summary>
        /// Set after ShowRequested is raised and cleared in OnWindowClosed, so repeated show
        /// commands open the window only once and CloseWindow does nothing while it is closed.
        /// </summary>
        private bool isOpen;
        /// <summary>
        /// Mirrors the timer's running state; the IsDispatcherTimerRunning setter starts or stops
        /// the timer only when this value actually changes.
        /// </summary>
        private bool isDispatcherTimerRunning;
        /// <summary>
        /// Created in PrepareRefreshTimer during Initialize, so IsDispatcherTimerRunning must not
        /// be set before Initialize has run.
        /// </summary>
        private IWelreviaDispatcherTimer refreshAllWelreviaDispatcherTimer;
        private CartridgeInfo selectedCartridgeType;
        private DateTime productionDate;
        /// <summary>
        /// Resolved on first use by HardwareStatusControllerService and reused after that.
        /// </summary>
        private IHardwareStatusController hardwareStatusController;

        /// <summary>
        /// Initializes a new instance of the <see cref="InstrumentMockConsoleViewModel"/> class: creates the commands
        /// and registers the command that shows the console with the global commands.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        public InstrumentMockConsoleViewModel(IUnityContainer container)
            : base(container)
        {
            // The commands must exist before the next lines run, since ShowDebugConsoleCommand is
            // registered with the global commands below.
            this.CreateLocalCommands();
            this.productionDate = DateTime.Today;
            // The handler refreshes MockProperties, which stays null until Initialize assigns it,
            // so Filter should only change after Initialize.
            this.PropertyChanged += this.InstrumentMockConsoleViewModel_PropertyChanged;
            // Once registered, the global ShowInstrumentDebugConsole command reaches
            // OnShowDebugConsoleCommand through this registration.
            this.ResolveCommandContainer<IWelreviaGlobalCommands>().ShowInstrumentDebugConsole.RegisterCommand(this.ShowDebugConsoleCommand);
        }

        /// <summary>
        /// Responds only to Filter changes. Refresh makes the collection view run FilterFunction
        /// again on every item.
        /// </summary>
        private void InstrumentMockConsoleViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Filter")
            {
                this.MockProperties.Refresh();
            }
        }

        #region Events and accessors
        
        /// <summary>Raised when ShowRequested</summary>
        public event EventHandler<EventArgs> ShowRequested;

        /// <summary>Raised when CloseRequested</summary>
        public event EventHandler<EventArgs> CloseRequested;

        /// <summary>Gets the view.</summary>
        /// <returns>View of IViewModel</returns>
        public IView GetView()
        {
            // Creates the view lazily, once per opening. OnWindowClosed clears View, so the next
            // show resolves a new view and binds it to this view model.
            if (this.View == null)
            {
                var theView = this.Resolve<IInstrumentMockConsoleView>();
                theView.ViewModel = this;
                this.View = theView;
            }

            return this.View;
        }

        /// <summary>Gets or sets the production date.</summary>
        /// <value>The production date.</value>
        public DateTime ProductionDate
        {
            get { return this.productionDate; }
            set
            {
                if (this.productionDate != value)
                {
                    this.productionDate = value;
                    this.OnPropertyChanged("ProductionDate");
                }
            }
        }

        /// <summary>Gets or sets the value of IsDispatcherTimerRunning</summary>
        public bool IsDispatcherTimerRunning
        {
            get { return this.isDispatcherTimerRunning; }
            set
            {
                // An unchanged value returns early, so the timer is never started or stopped twice
                // and no change notification is raised.
                if (this.isDispatcherTimerRunning == value)
                {
                    return;
                }

                this.isDispatcherTimerRunning = value;
                if (this.isDispatcherTimerRunning)
                {
                    this.refreshAllWelreviaDispatcherTimer.Start();
                }
                else
                {
                    this.refreshAllWelreviaDispatcherTimer.Stop();
                }

                this.OnPropertyChanged("IsDispatcherTimerRunning");
            }
        }

        /// <summary>Gets or sets the value of RemainingRuns</summary>
        public int RemainingRuns
        {
            get { return this.remainingRuns; }
            set
            {
                if (this.remainingRuns != value)
                {
                    this.remainingRuns = value;
                    this.OnPropertyChanged("RemainingRuns");
                }
            }
        }

        /// <summary>Gets or sets the value of RemainingCalibrationRuns</summary>
        public int RemainingCalibrationRuns
        {
            get { return this.remainingCalibrationRuns; }
            set
            {
                if (this.remainingCalibrationRuns != value)
                {
                    this.remainingCalibrationRuns = value;
                    this.OnPropertyChanged("RemainingCalibrationRuns");
                }
            }
        }

        /// <summary>
        /// Gets cartridge types.
        /// </summary>
        public IEnumerable<CartridgeInfo> CartridgeTypes
        {
            get
            {
                // Each enumeration yields new instances, and CartridgeInfo has no equality
                // override. SelectedCartridgeType therefore compares by reference, and a selection
                // from one enumeration never equals an item from another.
                yield return new CartridgeInfo { Name = "AhH_AAA_MM", ShortName = "AA" };
                yield return new CartridgeInfo { Name = "Aph_AAAA_MLGT", ShortName = "AP" };
                yield return new CartridgeInfo { Name = "Apl_AAA_FP", ShortName = "AL" };
                yield return new CartridgeInfo { Name = "Apm_AAA_QC", ShortName = "AQ" };
                yield return new CartridgeInfo { Name = "Aph_AAA_EN", ShortName = "AN" };
                yield return new CartridgeInfo { Name = "Cryo_AAA_CP", ShortName = "CR" };
            }
        }

        /// <summary>Gets or sets the value of IsCartridgePluggedIn</summary>
        public bool IsCartridgePluggedIn
        {
            get
            {
                return this.isCartridgePluggedIn;
            }

            set
            {
                // Only a real change publishes a cartridge event; setting the same value again
                // does nothing.
                if (this.IsCartridgePluggedIn != value)
                {
                    // Update the value of property
                    this.isCartridgePluggedIn = value;

                    // The serial number and run counts come from the adapter's current mock device
                    // properties, not from this view model's RemainingRuns or
                    // RemainingCalibrationRuns. Values edited here but not applied through
                    // ChangeCartridgeCommand are therefore not sent.
                    IRunControllerAdapter adapter = this.Resolve<IRunControllerAdapter>();
                    string cartridgeId = adapter.GetMockDeviceProperty(MockProperty.CartridgeSerialNumber);
                    int runsRemaining = int.Parse(adapter.GetMockDeviceProperty(MockProperty.CartridgeRemainingRuns), CultureInfo.InvariantCulture);
                    int calibrationRunsRemaining = int.Parse(adapter.GetMockDeviceProperty(MockProperty.CartridgeRemainingCalibrationRuns), CultureInfo.InvariantCulture);
                    // The new plugged-in state is already stored, so the published argument
                    // carries the value just set.
                    this.ResolveEventAggregator().GetEvent<CartridgeEvent>().Publish(new RunControllerEventData.CartridgeEventArgument(this.isCartridgePluggedIn, runsRemaining, calibrationRunsRemaining, cartridgeId));

                    // Raise PropertyChanged
                    this.OnPropertyChanged("IsCartridgePluggedIn");
                }
            }
        }

        /// <summary>Gets or sets the value of SelectedCartridgeType</summary>
        public CartridgeInfo SelectedCartridgeType
        {
            get
            {
                return this.selectedCartridgeType;
            }

            set
            {
                // Raising CanExecuteChanged lets ChangeCartridgeCommand re-check
                // OnChangeCartridgeCommandCanExecute, which turns the command on only while a
                // cartridge type is selected.
                if (this.selectedCartridgeType != value)
                {
                    // Update the field
                    this.selectedCartridgeType = value;

                    // Raise CanExecuteChanged for the commands
                    ((WelreviaCommand)this.ChangeCartridgeCommand).RaiseCanExecuteChanged();
                    
                    // Raise PropertyChanged
                    this.OnPropertyChanged("SelectedCartridgeType");
                }
            }
        }

        /// <summary>Gets or sets the value of Filter</summary>
        public string Filter
        {
            get { return this.filter; }
            set
            {
                if (this.filter != value)
                {
                    this.filter = value;
                    this.OnPropertyChanged("Filter");
                }
            }
        }

        /// <summary>Gets or sets the value of MockProperties</summary>
        public ICollectionView MockProperties
        {
            get { return this.mockProperties; }
            private set
            {
                if (this.mockProperties != value)
                {
                    this.mockProperties = value;
                    this.OnPropertyChanged("MockProperties");
                }
            }
        }
        #endregion

        /// <summary>
        /// Resolves the controller lazily so that it is looked up only once, on the first
        /// instrument status change.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification = "CA: Safe items transfer.")]
        private IHardwareStatusController HardwareStatusControllerService
        {
            get
            {
                if (this.hardwareStatusController == null)
                {
                    this.hardwareStatusController = this.ResolveService<IHardwareStatusController>();
                }

                return this.hardwareStatusController;
            }
        }

        #region Methods

        /// <summary>Initializes this instance.</summary>
        public void Initialize()
        {
            // The factory supplies the fixed list of console objects; the collection view, filter
            // and command registrations below all depend on it.
            this.mockCollection = this.Resolve<IInstrumentMockPropertyFactory>().CreateConsoleObjects();
            // Creates the timer here but does not start it; starting is left to
            // IsDispatcherTimerRunning.
            this.PrepareRefreshTimer();

            // Create my view
            this.MockProperties = CollectionViewSource.GetDefaultView(this.mockCollection);
            // From here on, any Refresh on the view, such as the one triggered by a Filter change,
            // applies FilterFunction.
            this.MockProperties.Filter = this.FilterFunction;

            // Register to commands
            foreach (InstrumentMockConsoleObject consoleMockObject in this.mockCollection)
            {
                // Each object's refresh and send commands join the composites, so one Execute on
                // RefreshAllCommand or SendAllCommand reaches every property object.
                this.RefreshAllCommand.RegisterCommand(consoleMockObject.RefreshCommand);
                this.SendAllCommand.RegisterCommand(consoleMockObject.SendCommand);
            }

            // The handler ignores its argument and queries the hardware status controller
            // directly.
            this.ResolveEventAggregator().GetEvent<InstrumentStatusChangedEvent>().Subscribe(this.OnInstrumentStatusChanged);
        }

        private void OnInstrumentStatusChanged(HardwareStatusControllerEventData.InstrumentStatusChangedEventArgument arg)
        {
            // Closes the console when an instrument is connected with a cartridge inserted over a
            // channel other than the mock one. With only one of these conditions met, or with the
            // mock channel, the window stays open.
            if (this.HardwareStatusControllerService.GetInstrumentStatus().Connected &&
                this.HardwareStatusControllerService.GetInstrumentStatus().CartridgeInserted &&
                this.HardwareStatusControllerService.GetLastUsedComChannel() != MockComChannel)
            {
                CloseWindow();
            }
        }

        private void PrepareRefreshTimer()
        {
            this.refreshAllWelreviaDispatcherTimer = this.Resolve<IWelreviaDispatcherTimer>();
            // With Background priority, ticks run after higher-priority dispatcher work; a
            // property refresh happens every two seconds while the timer runs.
            this.refreshAllWelreviaDispatcherTimer.DispatcherPriority = DispatcherPriority.Background;
            this.refreshAllWelreviaDispatcherTimer.Interval = TimeSpan.FromSeconds(2);
            this.refreshAllWelreviaDispatcherTimer.Tick += this.RefreshAll_DispatcherTimer_Tick;
        }

        private void RefreshAll_DispatcherTimer_Tick(object sender, EventArgs e)
        {
            // if the refreshCommand can be executed
            if (this.RefreshAllCommand.CanExecute(EmptyCommandArgument.Empty))
            {   // Refresh
                // Execution is skipped whenever the composite reports it cannot run, so a tick
                // never forces a refresh.
                this.RefreshAllCommand.Execute(EmptyCommandArgument.Empty);
            }
        }

        /// <summary>
        /// Called when session is started.
        /// </summary>
        protected override void OnSessionStarted()
        {
            // Adds nothing to the base class behavior.
            base.OnSessionStarted();
        }

        /// <summary>
        /// Called when session is ending.
        /// </summary>
        protected override void OnSessionEnding()
        {
            // Adds nothing to the base class behavior.
            base.OnSessionEnding();
        }

        [SuppressMessage("Microsoft.Globalization", "CA1309", Justification = "OL: Class exists just for development/debugging purposes.")]
        private bool FilterFunction(object obj)
        {
            // A null or empty filter shows every item.
            if (string.IsNullOrEmpty(this.Filter))
            {
                return true;
            }

            InstrumentMockConsoleObject consoleMockObject = (InstrumentMockConsoleObject)obj;
            // Matching is a case-insensitive substring search in either Name or Description. For
            // example, a filter of "run" keeps an item whose description contains "Remaining
            // Runs".
            int nameIndex = consoleMockObject.Name.IndexOf(this.Filter, 0, StringComparison.InvariantCultureIgnoreCase);
            int descriptionIndex = consoleMockObject.Description.IndexOf(this.Filter, 0, StringComparison.InvariantCultureIgnoreCase);

            // IndexOf returns -1 when there is no match, so any index of 0 or greater keeps the
            // item visible.
            return (nameIndex > -1) || (descriptionIndex > -1);
        }

        private void OnShowWindow()
        {
            // Copying the handler to a local before the null check means a subscriber removed
            // between the check and the call cannot cause a null invocation.
            EventHandler<EventArgs> handler = this.ShowRequested;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }

            // if the refreshCommand can be executed
            if (this.RefreshAllCommand.CanExecute(EmptyCommandArgument.Empty))
            {   // Refresh
                // Refreshes once on opening so the console shows current mock values without
                // waiting for the timer.
                this.RefreshAllCommand.Execute(EmptyCommandArgument.Empty);
            }
        }

        /// <summary>Closes the window.</summary>
        public void CloseWindow()
        {
            // Only an open console raises CloseRequested, so calls from OnInstrumentStatusChanged
            // while closed have no effect.
            if (this.isOpen)
            {
                this.OnCloseWindow();
            }
        }

        private void OnCloseWindow()
        {
            EventHandler<EventArgs> handler = this.CloseRequested;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>see IViewModel.</summary>
        public void OnWindowClosed()
        {
            // Clearing View makes GetView build a new view on the next show, and clearing isOpen
            // lets OnShowDebugConsoleCommand raise ShowRequested again.
            this.View = null;
            this.isOpen = false;
        }

        private void CreateLocalCommands()
        {
            // Create Commands
            this.DisconnectCommand = new WelreviaCommand(this, this.OnDisconnectCommand, this.OnDisconnectCommandCanExecute);
            this.ShowDebugConsoleCommand = new WelreviaCommand(this, this.OnShowDebugConsoleCommand, this.OnShowDebugConsoleCommandCanExecute);
            // Composite commands start empty; Initialize registers each property object's refresh
            // and send command with them.
            this.RefreshAllCommand = new WelreviaCompositeCommand();
            this.SendAllCommand = new WelreviaCompositeCommand();
            this.ClearCommand = new WelreviaCommand(this, this.OnClearCommand, this.OnClearCommandCanExecute);
            this.ChangeCartridgeCommand = new WelreviaCommand(this, this.OnChangeCartridgeCommand, this.OnChangeCartridgeCommandCanExecute);
            this.TriggerInstrumentIdChangedCommand = new WelreviaCommand(this, this.OnTriggerInstrumentIdChangedCommand, this.OnTriggerInstrumentIdChangedCommandCanExecute);
            this.TriggerHardwareStatusErrorCommand = new WelreviaCommand(this, this.OnTriggerHardwareStatusErrorCommand, this.OnTriggerHardwareStatusErrorCommandCanExecute);
            // Takes an integer parameter: the number of exceptions to schedule.
            this.UnhandledExceptionCommand = new WelreviaParameterCommand<int>(this, this.OnUnhandledExceptionCommand, this.OnUnhandledExceptionCommandCanExecute);
        }

        #region ShowDebugConsoleCommand
        /// <summary>Gets ShowDebugConsoleCommand</summary>
        public ICommand ShowDebugConsoleCommand { get; private set; }

        private void OnShowDebugConsoleCommand(EmptyCommandArgument parameter)
        {
            // Ensures a view exists and is bound to this view model before ShowRequested is
            // raised.
            this.GetView();
            if (!this.isOpen)
            {
                this.OnShowWindow();
                // Set after OnShowWindow, so the flag is true only once ShowRequested handlers and
                // the initial refresh have run.
                this.isOpen = true;
            }
        }

        private bool OnShowDebugConsoleCommandCanExecute(EmptyCommandArgument parameter)
        {
            return true;
        }
        #endregion

        #region RefreshAllCommand
        /// <summary>Gets RefreshAllCommand</summary>
        public WelreviaCompositeCommand RefreshAllCommand { get; private set; }
        #endregion

        #region SendAllCommand
        /// <summary>Gets SendAllCommand</summary>
        public WelreviaCompositeCommand SendAllCommand { get; private set; }
        #endregion

        #region ClearCommand
        /// <summary>Gets ClearCommand</summary>
        public ICommand ClearCommand { get; private set; }

        private void OnClearCommand(EmptyCommandArgument parameter)
        {
            // The Filter setter raises PropertyChanged, which refreshes the view so that all items
            // show again.
            this.Filter = string.Empty;
        }

        private bool OnClearCommandCanExecute(EmptyCommandArgument parameter)
        {
            return true;
        }
        #endregion

        #region ChangeCartridge
        /// <summary>Gets ChangeCartridge</summary>
        public ICommand ChangeCartridgeCommand { get; private set; }

        /// <summary>
        /// Builds a ten-character serial from the fixed two-character prefix, four yyMM digits of
        /// ProductionDate, the two-character ShortName and the last two characters of the current
        /// serial. For example, with ShortName "AQ" and a current ten-character serial ending in
        /// "07", the result is the prefix, the yyMM digits, "AQ" and "07".
        /// </summary>
        private void OnChangeCartridgeCommand(EmptyCommandArgument parameter)
        {
            // XXYYMMZZ = Manufacturing date/Cartridge type/Serial_Number
            string id = "50";
            // Invariant culture keeps the four digits independent of the user's locale.
            id += this.ProductionDate.ToString("yyMM", CultureInfo.InvariantCulture);
            // CanExecute guarantees a selected type here, because the command is enabled only when
            // SelectedCartridgeType is not null.
            id += this.SelectedCartridgeType.ShortName;

            // Now append current to see what value is in it (appended)
            string currentId = this.Resolve<IRunControllerAdapter>().GetMockDeviceProperty(MockProperty.CartridgeSerialNumber);
            // Only a ten-character serial has the expected layout, so only then is its serial
            // suffix at positions 8 and 9 kept. Any other length starts the suffix at "01".
            if (currentId.Length == 10)
            {
                id += currentId.Substring(8, 2);
            }
            else
            {
                id += "01";
            }

            IRunControllerAdapter adapter = this.Resolve<IRunControllerAdapter>();
            // The new serial and run counts are written to the mock device first, so the refresh
            // below and any later reads through the adapter see the same values as the published
            // event.
            adapter.SetMockDeviceProperty(MockProperty.CartridgeSerialNumber, id);
            adapter.SetMockDeviceProperty(MockProperty.CartridgeRemainingRuns, this.RemainingRuns.ToString(CultureInfo.InvariantCulture));
            adapter.SetMockDeviceProperty(MockProperty.CartridgeRemainingCalibrationRuns, this.RemainingCalibrationRuns.ToString(CultureInfo.InvariantCulture));

            // Unlike the IsCartridgePluggedIn setter, this publishes the view model's own run
            // counts and the newly built id while keeping the current plugged-in state.
            this.ResolveEventAggregator().GetEvent<CartridgeEvent>().Publish(new RunControllerEventData.CartridgeEventArgument(this.isCartridgePluggedIn, this.RemainingRuns, this.RemainingCalibrationRuns, id));

            // if the refreshCommand can be executed
            if (this.RefreshAllCommand.CanExecute(EmptyCommandArgument.Empty))
            {   // Refresh
                // Refreshes the listed properties so the console shows the values just written.
                this.RefreshAllCommand.Execute(EmptyCommandArgument.Empty);
            }
        }

        private bool OnChangeCartridgeCommandCanExecute(EmptyCommandArgument parameter)
        {
            // Enables the command only while a cartridge type is selected; SelectedCartridgeType
            // raises CanExecuteChanged whenever it changes.
            return this.SelectedCartridgeType != null;
        }
        #endregion

        #region DisconnectCommand
        /// <summary>Gets DisconnectCommand</summary>
        public ICommand DisconnectCommand { get; private set; }

        private void OnDisconnectCommand(EmptyCommandArgument parameter)
        {
            // Delegates entirely to the run controller adapter; this view model keeps no state of
            // its own for the disconnect.
            this.Resolve<IRunControllerAdapter>().DeactivateDeviceRun();
        }

        private bool OnDisconnectCommandCanExecute(EmptyCommandArgument parameter)
        {
            return true;
        }
        #endregion

        #region TriggerInstrumentIdChangedCommand
        /// <summary>Gets TriggerInstrumentIdChangedCommand</summary>
        public ICommand TriggerInstrumentIdChangedCommand { get; private set; }

        private void OnTriggerInstrumentIdChangedCommand(EmptyCommandArgument parameter)
        {
            IRunControllerAdapter adapter = this.Resolve<IRunControllerAdapter>();
            // Publishes the instrument serial number currently held in the mock device properties,
            // so edits take effect only after they have been sent to the adapter.
            this.ResolveEventAggregator().GetEvent<InstrumentIdEvent>().Publish(new RunControllerEventData.InstrumentIdEventArgument(adapter.GetMockDeviceProperty(MockProperty.InstrumentSerialNumber)));
        }

        private bool OnTriggerInstrumentIdChangedCommandCanExecute(EmptyCommandArgument parameter)
        {
            return true;
        }
        #endregion

        #region TriggerHardwareStatusErrorCommand
        /// <summary>Gets TriggerHardwareStatusErrorCommand</summary>
        public ICommand TriggerHardwareStatusErrorCommand { get; private set; }

        private void OnTriggerHardwareStatusErrorCommand(EmptyCommandArgument parameter)
        {
            // Publishes a fixed error text so that error handling can be tested without real
            // hardware.
            this.ResolveEventAggregator().GetEvent<HardwareStatusErrorEvent>().Publish(new HardwareStatusControllerEventData.HardwareStatusErrorEventArgument { ErrorText = "Error test message" });
        }

        private bool OnTriggerHardwareStatusErrorCommandCanExecute(EmptyCommandArgument parameter)
        {
            return true;
        }
        #endregion

        #region UnhandledExceptionCommand
        /// <summary>Gets UnhandledExceptionCommand</summary>
        public ICommand UnhandledExceptionCommand { get; private set; }

        private void OnUnhandledExceptionCommand(int count)
        {
            // Schedules each throw as a separate dispatcher operation. A count of 3 gives three
            // independent unhandled exceptions, and a count of zero or less schedules none.
            for (int index = 0; index < count; ++index)
            {
                // BeginInvoke queues the call instead of running it, so the exceptions surface
                // later on the dispatcher and not inside this command.
                this.Resolve<IWelreviaDispatcher>().BeginInvoke((Action)this.ThrowException);
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes", Justification = "Just test mock.")]
        private void ThrowException()
        {
            // It does not matter what exception type
            throw new Exception();            
        }

        /// <summary>
        /// Accepts any count; negative values simply skip the loop.
        /// </summary>
        private bool OnUnhandledExceptionCommandCanExecute(int count)
        {
            return true;
        }
        #endregion
        #endregion

        /// <summary>
        /// Holds a cartridge type's display name and the two-character short code that
        /// OnChangeCartridgeCommand places into the generated serial number.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "This class is just a mock.")]
        public class CartridgeInfo
        {
            private string name;

            public string Name
            {
                get { return this.name; }
                set { this.name = value; }
            }

            private string shortName;

            public string ShortName
            {
                get { return this.shortName; }
                set { this.shortName = value; }
            }
        }
    }
}

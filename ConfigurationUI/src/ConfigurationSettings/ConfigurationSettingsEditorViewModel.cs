/*
 * Edits either the global settings or the logged-on user's private settings in a WPF view and
 * tracks whether there are unsaved changes. Initialize subscribes to the settings and COM channel
 * events and loads the first settings object; until it runs, Settings and changeObserver are null.
 * A ChangeObserver on the loaded settings reports every changed property path to
 * Settings_ObservedInstanceChanged. That handler sets the dirty flag, keeps the real directory
 * table in step with its display copy and records one pending log line per property. Accept pushes
 * the display directories back, writes the pending log lines, saves and may offer a reconnect on a
 * new COM channel; Discard reloads. Methods that write into the settings themselves detach that
 * handler first, so their writes are not taken for user edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows;

using Microsoft.Practices.Composite.Events;
using Unity;

using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Events;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Interfaces.CommonServices;
using Welrevia.Infrastructure.Interfaces.GlobalDialogs;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models;
using Welrevia.ObjectModel.Models.SystemSettings;
using Welrevia.ObjectModel.Models.UserData;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.Utility;
using Welrevia.Utility.Collections;
using Welrevia.Utility.Exceptions;
using Welrevia.Utility.Helpers;
using Welrevia.Utility.Internationalization;
using Welrevia.Utility.Logging;

using StringFormatter = Welrevia.Utility.Internationalization.StringFormatter;

namespace Welrevia.ConfigurationUI.ConfigurationSettings
{
    /// <summary>
    /// This is the view model, for the settingsEditorView.
    /// </summary>
    [LicenseProvider(typeof(iCFXCAGQcK2p8IyoU6.snd5hxL6SKiL9H8g8w))]
    public class ConfigurationSettingsEditorViewModel : ViewModelBase, IConfigurationSettingsEditorViewModel
    {
        /// <summary>
        /// Resolved lazily by SettingsService and cached; the service is resolved through the
        /// general settings interface and cast to the editor interface.
        /// </summary>
        private ISystemSettingsEditorService settingsService;
        /// <summary>
        /// The settings instance the view binds to; it is replaced through the Settings setter,
        /// which also rebuilds changeObserver.
        /// </summary>
        private Settings settings;
        private WelreviaCommand acceptChangesCommand;
        private WelreviaCommand discardChangesCommand;
        private SettingsType settingsType;
        private IEventAggregator eventAggregator;

        private WelreviaCommand directoryPathCommand;
        /// <summary>
        /// Watches the current settings object; it is recreated for every new settings instance,
        /// and the change handler is detached from it during internal writes.
        /// </summary>
        private ChangeObserver changeObserver;
        /// <summary>
        /// Dirty flag: set by user edits reported through the observer, and cleared by accept,
        /// discard, session start and logoff. It drives both commands' CanExecute and
        /// CanSwitchSettings.
        /// </summary>
        private bool settingsChanged;
        /// <summary>
        /// Index into DisplayDirectoryTable of the row picked in the view; -1 means no row, and the
        /// directory command then does nothing.
        /// </summary>
        private int directorySelectedIndex;
        /// <summary>
        /// Channel list offered to the view; LoadComChannels adds the configured channel to it even
        /// when the service does not report that channel as available.
        /// </summary>
        private List<string> comChannels;

        private const string SEPERATOR = "_";
        private const string DATE_FORMAT = "yyyy-MM-dd";
        private const string TIME_FORMAT = "HH-mm-ss";
        /// <summary>
        /// Formatted with a zero-padded width taken from the system constants to show a sample
        /// counter in the plate ID preview.
        /// </summary>
        private const long DEFAULT_COUNTER_VALUE = 123;

        /// <summary>
        /// Last COM channel seen; ValidateComChannelSettingChange compares against it so that only
        /// a real change of value marks the settings dirty.
        /// </summary>
        private string previousComChannel;
        /// <summary>
        /// Pending audit lines keyed by property name: a repeated edit of one property overwrites
        /// its entry, so only the final value is logged on accept. The dictionary is cleared on
        /// every load, so discarded edits are never logged.
        /// </summary>
        private Dictionary<string, string> settingsPropertiesLog;

        /// <summary>
        /// Stores the Manual Plate ID. Needed as the Manual Plate ID is not selectable but should be saved.
        /// </summary>
        private const string PLATE_ID = "091120A99";

        /// <summary>
        /// This is a constructor.
        /// </summary>
        /// <param name="view">a reference to the Viewclass of the settingseditorview</param>
        /// <param name="container">The unity container used for resolving dependencies.</param>
        public ConfigurationSettingsEditorViewModel(IConfigurationSettingsEditorView view, IUnityContainer container)
            : base(container)
        {
            // LicenseManager.Validate throws a LicenseException when the attribute's provider
            // grants no license, so the object is never built without one.
            LicenseManager.Validate(this.GetType());

            this.previousComChannel = string.Empty;
            this.settingsPropertiesLog = new Dictionary<string, string>();

            CreateLocalCommands();

            // Links the view and this view model both ways before any property notification can
            // reach the view.
            view.ViewModel = this;
            this.View = view;

            Resolve<IRunControllerAdapter>();
            Resolve<IHardwareStatusController>();
        }

        /// <summary>
        /// Gets a value indicating whether the private settings are edited.
        /// </summary>
        private bool IsSettingsTypePrivate
        {
            // Compares the field behind SettingsType, so it reflects the last assignment,
            // including one made by SetLastUsedSettingsType.
            get { return SettingsType == SettingsType.Private; }
        }

        /// <summary>
        /// Gets the settings service.
        /// </summary>
        private ISystemSettingsEditorService SettingsService
        {
            get
            {
                // Resolved on first use and then reused for the lifetime of this view model.
                if (this.settingsService == null)
                {
                    this.settingsService = (ISystemSettingsEditorService)ResolveService<ISystemSettingsService>();
                }

                return this.settingsService;
            }
        }

        #region Interface IConfigurationSettingsEditorViewModel

        /// <summary>
        /// Gets or sets the SettingsType.
        /// </summary>
        /// <value>
        /// The settings type.
        /// </value>
        public SettingsType SettingsType
        {
            get { return this.settingsType; }
            set
            {
                // Assigning the current value does nothing, which also stops the recursion between
                // LoadSettings and SetLastUsedSettingsType once the type matches.
                if (this.settingsType == value)
                {
                    return;
                }

                this.settingsType = value;
                OnPropertyChanged("SettingsType");
                // The service is told the new type before LoadSettings asks it for private or
                // general settings.
                this.SettingsService.SetSettingType(this.settingsType);
                LoadSettings();
            }
        }

        /// <summary>
        /// Gets a value indicating whether [the private settings are available].
        /// </summary>
        /// <value>
        /// <c>true</c> if [private settings are available]; otherwise, <c>false</c>.
        /// </value>
        public bool IsPrivateSettingsAvailable
        {
            get
            {
                // Queried on every read, so a notification for this property after login or logoff
                // picks up the new permission.
                return this.SettingsService.CanModifyPrivateSettings();
            }
        }

        /// <summary>
        /// Gets EventAggregator.
        /// </summary>
        /// <value>
        /// The EventAggregator.
        /// </value>
        public IEventAggregator EventAggregator
        {
            get
            {
                // Resolved on first use and cached; Initialize is its first caller.
                if (this.eventAggregator == null)
                {
                    this.eventAggregator = Resolve<IEventAggregator>();
                }

                return this.eventAggregator;
            }
        }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <value>
        /// The settings.
        /// </value>
        public Settings Settings
        {
            get { return this.settings; }

            set
            {
                // A reference check only: when the same instance is assigned again, no
                // notification is raised and the existing observer is kept.
                if (this.settings == value)
                {
                    return;
                }

                // unregister all property changed events of the "old" settings object structure
                if (this.changeObserver != null)
                {
                    // Detaches the handler from the old observer, so edits on the previous
                    // settings object no longer reach this view model.
                    this.changeObserver.ObservedInstanceChanged -= new EventHandler<ObservedInstanceChangedEventArgs>(Settings_ObservedInstanceChanged);
                }
                this.settings = value;
                OnPropertyChanged("Settings");
                // The observer is built on the instance just stored and only then subscribed, so
                // changes made during its construction are not reported.
                this.changeObserver = new ChangeObserver(this.Settings);
                this.changeObserver.ObservedInstanceChanged += new EventHandler<ObservedInstanceChangedEventArgs>(Settings_ObservedInstanceChanged);
            }
        }

        /// <summary>
        /// Gets the AcceptChangesCommand.
        /// </summary>
        /// <value>
        /// The AcceptChangesCommand.
        /// </value>
        public WelreviaCommand AcceptChangesCommand
        {
            get { return this.acceptChangesCommand; }
        }

        /// <summary>
        /// Gets the DiscardChangesCommand.
        /// </summary>
        /// <value>
        /// The DiscardChangesCommand.
        /// </value>
        public WelreviaCommand DiscardChangesCommand
        {
            get { return this.discardChangesCommand; }
        }

        /// <summary>
        /// Gets the collection of known log levels
        /// </summary>
        /// <value>
        /// The log levels collection.
        /// </value>
        public List<LogLevel> LogLevels
        {
            get
            {
                // Builds a new list on every read, holding each LogLevel enum value in declaration
                // order.
                List<LogLevel> logLevels = new List<LogLevel>();
                foreach (LogLevel logLevel in Enum.GetValues(typeof(LogLevel)))
                {
                    logLevels.Add(logLevel);
                }

                return logLevels;
            }
        }

        /// <summary>
        /// Gets the directory path command.
        /// </summary>
        /// <value>
        /// The directory path command.
        /// </value>
        public WelreviaCommand DirectoryPathCommand
        {
            get { return this.directoryPathCommand; }
        }

        /// <summary>
        /// Gets or sets the index of the directory selected.
        /// </summary>
        /// <value>
        /// The index of the directory selected.
        /// </value>
        public int DirectorySelectedIndex
        {
            get { return this.directorySelectedIndex; }
            set
            {
                // Equal values raise no notification.
                if (this.directorySelectedIndex == value)
                {
                    return;
                }

                this.directorySelectedIndex = value;
                OnPropertyChanged("DirectorySelectedIndex");
            }
        }

        /// <summary>
        /// Gets the COM channels.
        /// </summary>
        /// <value>
        /// The COM channels.
        /// </value>
        public List<string> ComChannels
        {
            get { return this.comChannels; }
        }

        /// <summary>
        /// Gets the plate id.
        /// </summary>
        /// <value>
        /// The plate id.
        /// </value>
        public string PlateId
        {
            get
            {
                // Recomputed on every read, so the date and time parts reflect the moment the view
                // reads it; the change handler raises this property after each edit.
                return GeneratePlateId();
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="View.ConfigurationSettingsEditorView"/> can modify settings.
        /// </summary>
        /// <value><c>true</c> if can modify settings; otherwise, <c>false</c>.</value>
        public bool CanModifySettings
        {
            get
            {
                // Private settings are guarded by the private permission and global settings by
                // the global one.
                if (IsSettingsTypePrivate)
                {
                    return this.SettingsService.CanModifyPrivateSettings();
                }
                return this.SettingsService.CanModifyGlobalSettings();
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="ConfigurationSettingsEditorViewModel"/> can switch settings.
        /// </summary>
        /// <value><c>true</c> if can switch settings; otherwise, <c>false</c>.</value>
        public bool CanSwitchSettings
        {
            get
            {
                // Switching is refused while there are unsaved edits or the view reports a
                // validation error, even if the service allows it.
                if (this.SettingsService.CanSwitchSettings() == true &&
                    this.SettingsService.CanUsePrivateSettings() == true &&
                    this.settingsChanged == false &&
                    IsViewValid() == true)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Gets the name of the logged-on user, whose private settings the scope list offers.
        /// </summary>
        /// <value>The user name.</value>
        public string CurrentUserName
        {
            // Resolves the session controller on every read, so the name follows login and logoff
            // once those notifications are raised.
            get { return ResolveService<ISessionController>().GetCurrentUserName(); }
        }

        #endregion

        private void CreateLocalCommands()
        {
            // Both the accept and discard commands get a CanExecute delegate; the directory
            // command has none and guards itself inside its handler.
            this.acceptChangesCommand = new WelreviaCommand(this, OnAcceptChangesCommand, OnAcceptChangesCommandCanExecute);
            this.discardChangesCommand = new WelreviaCommand(this, OnDiscardChangesCommand, OnDiscardChangesCommandCanExecute);
            this.directoryPathCommand = new WelreviaCommand(this, OnDirectoryPathCommand);
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void Initialize()
        {
            // Subscriptions come before loading, so a settings change announced during the load is
            // handled.
            EventAggregator.GetEvent<SettingsChangedEvent>().Subscribe(OnSettingsChanged);
            EventAggregator.GetEvent<AvailableComChannelsChangedEvent>().Subscribe(OnAvailableComChannelsChangedEvent);
            // Selects the scope (private or global) before LoadSettings, which reads the settings
            // for the type that is set.
            SetLastUsedSettingsType();
            LoadSettings();
            OnPropertyChanged("IsPrivateSettingsAvailable");
            // Starts with no directory row selected, so the directory command returns early until
            // the user picks one.
            DirectorySelectedIndex = -1;
        }

        private void OnSettingsChanged(EmptyEventArgument empty)
        {
            // Another part of the program changed the settings, so the scope is set again and the
            // object reloaded, dropping any unsaved edits here.
            SetLastUsedSettingsType();
            LoadSettings();
            OnPropertyChanged("Settings");
        }

        private void OnAvailableComChannelsChangedEvent(EmptyEventArgument empty)
        {
            // Refreshes the offered channels when the set of available ports changes; the settings
            // themselves are left as they are.
            LoadComChannels();
        }

        private void SetLastUsedSettingsType()
        {
            try
            {
                // Falls back to global settings when the user may not use private ones, whatever
                // scope was used last.
                if (this.SettingsService.CanUsePrivateSettings() == true)
                {
                    SettingsType = this.SettingsService.GetLastUsedSettingsType();
                }
                else
                {
                    SettingsType = SettingsType.Global;
                }
            }
            catch (WelreviaUserException exception)
            {
                // A user exception's own message is shown; any other handled exception gets the
                // generic load failure text.
                GetLogger().Log(LogCategory.Exception, exception);
                ShowErrorDialog(exception.Message);
            }
            catch (WelreviaException exception)
            {
                GetLogger().Log(LogCategory.Exception, exception);
                string message = Welrevia.ConfigurationUI.Resources.Messages.SettingEditor_LoadFailed;
                ShowErrorDialog(message);
            }
        }

        [SuppressMessage("Microsoft.Globalization", "CA1302:DoNotHardcodeLocaleSpecificStrings", Justification = "Root Data path is known as Application Data.")]
        private void Settings_ObservedInstanceChanged(object sender, ObservedInstanceChangedEventArgs e)
        {
            // Reports arriving while the observer is disabled are ignored completely.
            if (this.changeObserver.IsEnabled() == false)
            {
                return;
            }

            // Paths that end in RootData are ignored entirely: nothing is marked dirty and nothing
            // is logged.
            if (e.ChangedPath.EndsWith("RootData", StringComparison.OrdinalIgnoreCase) == false)
            {
                // Only edits in the display copy of the directory table take this branch; a path
                // naming only DirectoryTable falls through to the generic branch below.
                if (e.ChangedPath.Contains("DirectoryTable") && e.ChangedPath.Contains("DisplayDirectoryTable"))
                {
                    char[] delimiters = { '[', ']' };
                    // Example: "SettingsDirectories.DisplayDirectoryTable[2].DirectoryPath" splits
                    // into three tokens, and the second, "2", is the row index.
                    string[] tokens = e.ChangedPath.Split(delimiters, 3);
                    int index = Convert.ToInt32(tokens[1], CultureInfo.InvariantCulture);

                    // Invalid entries are not pushed into the real table and do not set the dirty
                    // flag, although commands, preview and log are still updated below.
                    if (Settings.SettingsDirectories.DisplayDirectoryTable[index].IsValid() == true)
                    {
                        this.settingsChanged = true;
                        ResolveEventAggregator().GetEvent<DetailEditEnterEvent>().Publish(null);
                        // A new root data path is copied into the InstrumentLocalData entry of the
                        // real table, and then the other display paths are rebuilt from it.
                        if (Settings.SettingsDirectories.DisplayDirectoryTable[index].DirectoryType == DirectoryType.RootData)
                        {
                            foreach (DirectoryTableEntry dirEntry in Settings.SettingsDirectories.DirectoryTable)
                            {
                                // copy the data path into the entry
                                if (dirEntry.DirectoryType == DirectoryType.InstrumentLocalData)
                                {
                                    dirEntry.DirectoryPath = Settings.SettingsDirectories.DisplayDirectoryTable[index].DirectoryPath;
                                    break;
                                }
                            }

                            // Fill first recomputes the display paths from the real table; Update
                            // then writes the display entries back into the real table.
                            FillDisplayDirectoryEntries();
                            UpdateDirectoryTable();
                        }
                        else
                        {
                            // The loop only checks that the real table has an entry of the changed
                            // type; if one exists, UpdateDirectoryTable runs once and the loop
                            // stops.
                            foreach (DirectoryTableEntry dirEntry in Settings.SettingsDirectories.DirectoryTable)
                            {
                                // copy the data path into the entry
                                if (dirEntry.DirectoryType == Settings.SettingsDirectories.DisplayDirectoryTable[index].DirectoryType)
                                {
                                    // The array has to be searched before calling UpdateDirectoryTable, because it is filled with Display...Table entries.
                                    // And one of them (the one that contains the root data path) must have changed.
                                    UpdateDirectoryTable();
                                    break;
                                }
                            }
                        }

                        // Runs after the display entries have been copied back into the real
                        // table.
                        Settings.SettingsDirectories.Validate();
                    }
                }
                else if (e.ChangedPath == "SettingsInstrument.ComChannel")
                {
                    // The COM channel is handled apart so that selecting the value already held
                    // does not mark the settings dirty.
                    ValidateComChannelSettingChange();
                }
                else
                {
                    // Every other edit marks the settings dirty and announces that a detail edit
                    // has started.
                    this.settingsChanged = true;
                    ResolveEventAggregator().GetEvent<DetailEditEnterEvent>().Publish(null);
                }

                // These three flags can affect what the 21 CFR Part 11 section shows, so that
                // section's binding is refreshed.
                if (e.ChangedPath == "Settings21Part11.EnableCFR21Part11" ||
                    e.ChangedPath == "SettingsInstrument.AutomaticallyLatchCartridge" ||
                    e.ChangedPath == "SettingsInstrument.GoToPrerunStateOnDetectedCartridgeRemoval")
                {
                    OnPropertyChanged("Settings21Part11");
                }

                // Dirty flag and validity may have changed, so both commands and the scope switch
                // are re-evaluated.
                ReevaluateCommandsCanExecute();
                OnPropertyChanged("PlateId");

                // Records the new value only after all the updates above, so the log line shows
                // the final value.
                AppendLog(e.ChangedPath);
            }
        }

        private void ValidateComChannelSettingChange()
        {
            // Nothing happens when the selected channel equals the last one seen.
            if (this.previousComChannel != Settings.SettingsInstrument.ComChannel)
            {
                List<string> availableComChannels = this.SettingsService.GetAvailableComChannels();
                // If the previous channel was only in the list because it was configured and is
                // not really available, the list is replaced by the service's list without it.
                if (availableComChannels.Contains(this.previousComChannel) == false)
                {
                    this.comChannels = availableComChannels;
                    OnPropertyChanged("ComChannels");
                }

                // Remembered before publishing, so a further report of the same value is ignored.
                this.previousComChannel = Settings.SettingsInstrument.ComChannel;

                this.settingsChanged = true;
                ResolveEventAggregator().GetEvent<DetailEditEnterEvent>().Publish(null);
            }
        }

        /// <summary>
        /// Re-evaluates all know commands for their CanExecute status.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            // Both commands' CanExecute and the two permission-dependent properties are refreshed
            // together, because they share the dirty flag and validity.
            base.ReevaluateCommandsCanExecute();
            this.AcceptChangesCommand.RaiseCanExecuteChanged();
            this.DiscardChangesCommand.RaiseCanExecuteChanged();
            OnPropertyChanged("CanModifySettings");

            // Needs to be raised as the change might be ignored through a FormatConvert
            OnPropertyChanged("CanSwitchSettings");
        }

        /// <summary>
        /// Called when session has been started.
        /// </summary>
        protected override void OnSessionStarted()
        {
            base.OnSessionStarted();
            // A new session starts clean; the notifications below make the view re-query
            // permissions and the user name for the new user.
            this.settingsChanged = false;

            OnPropertyChanged("Settings");
            OnPropertyChanged("CanModifySettings");
            OnPropertyChanged("CanSwitchSettings");
            OnPropertyChanged("IsPrivateSettingsAvailable");
            OnPropertyChanged("CurrentUserName");
        }

        /// <summary>
        /// Called when session has to been closed.
        /// </summary>
        protected override void OnLogover()
        {
            // Same reset as on session start, for the user who is leaving.
            base.OnLogover();
            this.settingsChanged = false;

            OnPropertyChanged("Settings");
            OnPropertyChanged("CanModifySettings");
            OnPropertyChanged("CanSwitchSettings");
            OnPropertyChanged("IsPrivateSettingsAvailable");
            OnPropertyChanged("CurrentUserName");
        }

        private void LoadSettings()
        {
            // SettingsType chooses the source: the private settings of the current user or the
            // general settings.
            if (IsSettingsTypePrivate)
            {
                Settings = this.SettingsService.GetPrivateSettings();
            }
            else
            {
                Settings = this.SettingsService.GetGeneralSettings();
            }

            // Must run after Settings is assigned, because it reads the new object and uses the
            // new changeObserver.
            FillDisplayDirectoryEntries();
            // If the last used type differs from the current one, the setter reloads the settings
            // in a nested LoadSettings call; the equality check in the setter ends that nesting.
            SetLastUsedSettingsType();

            // Resets previousComChannel to the loaded value, so the first real channel change is
            // detected.
            LoadComChannels();

            // Pending audit lines belong to the old object and are dropped.
            ClearLog();
            ReevaluateCommandsCanExecute();
        }

        private void LoadComChannels()
        {
            // Needs Settings to be loaded; it reads the configured channel here and again below.
            this.previousComChannel = Settings.SettingsInstrument.ComChannel;

            // The handler is detached while the channel list is rebuilt and attached again before
            // the view is notified.
            this.changeObserver.ObservedInstanceChanged -= new EventHandler<ObservedInstanceChangedEventArgs>(Settings_ObservedInstanceChanged);
            this.comChannels = this.SettingsService.GetAvailableComChannels();

            // If current com channel is not contained in the list then add it
            if (this.comChannels.Contains(Settings.SettingsInstrument.ComChannel) == false)
            {
                // Example: available {COM1, COM3} and configured COM7 give {COM1, COM3, COM7}, so
                // the view can still show the stored channel after the sort.
                this.comChannels.Add(Settings.SettingsInstrument.ComChannel);
                this.comChannels.Sort();
            }
            this.changeObserver.ObservedInstanceChanged += new EventHandler<ObservedInstanceChangedEventArgs>(Settings_ObservedInstanceChanged);
            OnPropertyChanged("ComChannels");
        }

        private void FillDisplayDirectoryEntries()
        {
            // Nothing to fill before the first load.
            if (this.settings == null)
            {
                return;
            }

            // The display table is written here by code, not by the user, so the handler is
            // detached until the end.
            this.changeObserver.ObservedInstanceChanged -= new EventHandler<ObservedInstanceChangedEventArgs>(Settings_ObservedInstanceChanged);

            foreach (DirectoryTableEntry settingsDirectory in Settings.SettingsDirectories.DirectoryTable)
            {
                bool existsInDisplayDirectories = false;
                string directoryPath = string.Empty;
                // The path the service resolves for this directory type; it is used when the
                // stored path is not rooted.
                directoryPath = this.SettingsService.GetDirectoryPath(settingsDirectory.DirectoryType, this.Settings);

                // create subdirectories for run mode settings
                if (settingsDirectory.DirectoryType == DirectoryType.RunMode)
                {
                    // Creates the run mode subfolders under the resolved folder on each fill; if
                    // they cannot be created, the file service exception escapes the load.
                    this.CreateRunModeSubdirectories(directoryPath);
                }

                foreach (DirectoryTableEntry displayDirectory in Settings.SettingsDirectories.DisplayDirectoryTable)
                {
                    if (settingsDirectory.DirectoryType == displayDirectory.DirectoryType)
                    {
                        existsInDisplayDirectories = true;
                        // A rooted stored path is shown as stored; a relative one is shown as the
                        // full form of the service's path, which Path.GetFullPath resolves against
                        // the process's current directory.
                        if (Path.IsPathRooted(settingsDirectory.DirectoryPath) == true)
                        {
                            displayDirectory.DirectoryPath = settingsDirectory.DirectoryPath;
                        }
                        else
                        {
                            displayDirectory.DirectoryPath = Path.GetFullPath(directoryPath);
                        }

                        // The optional flags are copied along with the path, so the view shows the
                        // stored include choice.
                        displayDirectory.IsOptionalDirectory = settingsDirectory.IsOptionalDirectory;
                        displayDirectory.IsOptionalDirectoryIncluded = settingsDirectory.IsOptionalDirectoryIncluded;

                        break;
                    }
                }

                if (!existsInDisplayDirectories)
                {
                    // A deep clone, so that later edits to the display row do not change the real
                    // entry directly; they reach it only through UpdateDirectoryTable.
                    DirectoryTableEntry newEntry = settingsDirectory.DeepClone();

                    // if directory path is no UNCPath, add absolutePath
                    if (Path.IsPathRooted(settingsDirectory.DirectoryPath) == true)
                    {
                        newEntry.DirectoryPath = settingsDirectory.DirectoryPath;
                    }
                    else
                    {
                        newEntry.DirectoryPath = Path.GetFullPath(directoryPath);
                    }

                    // New rows are appended in the order of the real table; rows already present
                    // keep their positions.
                    Settings.SettingsDirectories.DisplayDirectoryTable.Add(newEntry);
                }
            }

            // Attached again only after the whole table is filled.
            this.changeObserver.ObservedInstanceChanged += new EventHandler<ObservedInstanceChangedEventArgs>(Settings_ObservedInstanceChanged);
        }

        private void CreateRunModeSubdirectories(string path)
        {
            // A missing base folder is not created here; only subfolders of an existing folder
            // are.
            if (!Directory.Exists(path))
            {
                return;
            }

            string localPath = string.Empty;
            RunMode currentRunMode = RunMode.Dna;

            try
            {
                // One subfolder per RunMode enum value, named by the value's ToString.
                foreach (RunMode runMode in Enum.GetValues(typeof(RunMode)))
                {
                    currentRunMode = runMode;
                    // The current mode and path are kept outside the loop so the error message
                    // names the folder that failed.
                    localPath = path + @"\" + runMode.ToString();
                    if (!Directory.Exists(localPath))
                    {
                        Directory.CreateDirectory(localPath);
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure becomes a file service exception that carries the failing folder,
                // the run mode and the original exception.
                throw new WelreviaFileServiceException(
                        StringFormatter.Format(Welrevia.ConfigurationUI.Resources.Messages.SettingEditor_FailedToCreateFolder_RunMode, localPath, currentRunMode.ToString()),
                        exception);
            }
        }

        private bool OnAcceptChangesCommandCanExecute(EmptyCommandArgument parameter)
        {
            // Accept needs unsaved edits, permission for the current scope, a valid settings
            // object and a view with no validation errors.
            if (this.settingsChanged == true && CanModifySettings == true && this.Settings.IsValid())
            {
                return IsViewValid();
            }
            return false;
        }

        private bool OnDiscardChangesCommandCanExecute(EmptyCommandArgument parameter)
        {
            // Discard is also offered when the view holds an invalid input without the dirty flag
            // being set, so the user can still revert it; permission is always required.
            if (this.settingsChanged == true || !IsViewValid())
            {
                return CanModifySettings;
            }
            return false;
        }

        private void OnAcceptChangesCommand(EmptyCommandArgument parameter)
        {
            bool comChannelHasChanged = false;
            // The saved channel comes from the service before saving, so the comparison is against
            // what was stored, not the edited copy.
            string comChannel = SettingsService.GetSettings().SettingsInstrument.ComChannel;
            string newComChannel = Settings.SettingsInstrument.ComChannel;
            if (string.CompareOrdinal(newComChannel, comChannel) != 0)
            {
                comChannelHasChanged = true;
            }

            // The service is told the scope again before saving.
            this.SettingsService.SetSettingType(this.SettingsType);
            // Display edits reach the real directory table only here on the save path.
            UpdateDirectoryTable();
            // Cleared before the save; if the save throws a user exception, LoadSettings below
            // reverts the object and the flag stays clear.
            this.settingsChanged = false;

            // Announces that editing has ended.
            ResolveEventAggregator().GetEvent<DetailEditLeaveEvent>().Publish(EmptyEventArgument.Empty);

            try
            {
                // Audit lines are written before the save, one Information entry per changed
                // property.
                LogChanges();
                // Only a user exception from this block is caught; other exceptions leave the
                // method.
                this.SettingsService.SaveSettings(this.Settings, IsSettingsTypePrivate ? SettingsType.Private : SettingsType.Global);

                if (comChannelHasChanged == true)
                {
                    // The wait cursor covers the dialogs, and the finally block resets it even if
                    // they throw.
                    IAsyncWaitCursorProvider waitCursorProvider = Resolve<IAsyncWaitCursorProvider>();
                    waitCursorProvider.SetWaitCursor(true);
                    try
                    {
                        IConfirmationDialog confirmReconnect = Resolve<IConfirmationDialog>();
                        string message = string.Empty;

                        // Do not use CanModify<X> here, because we are not interested in the current context, but rather whether there's a device available at all
                        if (Resolve<IHardwareStatusController>().IsDeviceAvailable() == true)
                        {
                            // With a device present the message names the old and the new port;
                            // otherwise it names only the new one.
                            message = StringFormatter.Format(Welrevia.ConfigurationUI.Resources.Labels.SettingsEditor_ReconnectThroughNewPort, comChannel, newComChannel);
                        }
                        else
                        {
                            message = StringFormatter.Format(Welrevia.ConfigurationUI.Resources.Labels.SettingsEditor_ConnectThroughNewPort, newComChannel);
                        }

                        // The reconnect event is only published when the user answers Yes;
                        // otherwise the new channel is saved but nothing reconnects now.
                        if (IsReconnectConfirmed(confirmReconnect, message))
                        {
                            EventAggregator.GetEvent<ComChannelSettingChangedEvent>().Publish(EmptyEventArgument.Empty);
                        }
                    }
                    finally
                    {
                        waitCursorProvider.SetWaitCursor(false);
                    }
                }

                ReevaluateCommandsCanExecute();
            }
            catch (WelreviaUserException exception)
            {
                ShowErrorDialog(exception.Message);
                GetLogger().Log(LogCategory.Exception, exception);
                // Reloading brings back the stored values and clears the pending log lines.
                LoadSettings(); // reset to the old values
            }
        }

        /// <summary>
        /// Shows an error in the error dialog. Kept apart from its callers, which then run without WPF (the dialog
        /// returns WPF's MessageBoxResult).
        /// </summary>
        /// <param name="message">The error message.</param>
        private void ShowErrorDialog(string message)
        {
            // Resolves the dialog on each call.
            Resolve<IErrorDialog>().ShowDialog(message);
        }

        /// <summary>
        /// Asks whether to connect through the new COM channel.
        /// </summary>
        /// <param name="confirmReconnect">The confirmation dialog.</param>
        /// <param name="message">The question.</param>
        /// <returns>True when the user confirms.</returns>
        private static bool IsReconnectConfirmed(IConfirmationDialog confirmReconnect, string message)
        {
            // Only a Yes answer counts; No or any other result returns false.
            return MessageBoxResult.Yes == confirmReconnect.ShowDialog(Welrevia.ConfigurationUI.Resources.Labels.SettingsEditor_ConfirmConnectOnNewComPort, message, MessageBoxButton.YesNo);
        }

        private void LogChanges()
        {
            // Dictionary values are the already formatted messages, so this only writes them.
            foreach (var logValue in this.settingsPropertiesLog)
            {
                GetLogger().Log(LogLevel.Information, LogCategory.General, logValue.Value);
            }
        }

        private void UpdateDirectoryTable()
        {
            // Nothing to copy before the first load.
            if (this.settings == null)
            {
                return;
            }

            // Writes into the real table are internal, so the handler is detached until the end.
            this.changeObserver.ObservedInstanceChanged -= new EventHandler<ObservedInstanceChangedEventArgs>(Settings_ObservedInstanceChanged);

            foreach (DirectoryTableEntry entry in Settings.SettingsDirectories.DisplayDirectoryTable)
            {
                // Rows with an empty path are skipped, so an empty display value never clears a
                // stored path.
                if (string.IsNullOrEmpty(entry.DirectoryPath))
                {
                    continue;
                }

                foreach (DirectoryTableEntry settingsDirectory in Settings.SettingsDirectories.DirectoryTable)
                {
                    if (settingsDirectory.DirectoryType == entry.DirectoryType)
                    {
                        string directoryPath = string.Empty;
                        directoryPath = this.SettingsService.GetDirectoryPath(settingsDirectory.DirectoryType, this.Settings);

                        // The stored path is only overwritten when the displayed path differs from
                        // what the service resolves for that type; the optional flags are copied
                        // in every case.
                        if (entry.DirectoryPath != directoryPath)
                        {
                            settingsDirectory.DirectoryPath = entry.DirectoryPath;
                        }
                        settingsDirectory.IsOptionalDirectory = entry.IsOptionalDirectory;
                        settingsDirectory.IsOptionalDirectoryIncluded = entry.IsOptionalDirectoryIncluded;

                        break;
                    }
                }
            }

            // Attached again after all rows are copied.
            this.changeObserver.ObservedInstanceChanged += new EventHandler<ObservedInstanceChangedEventArgs>(Settings_ObservedInstanceChanged);
        }

        private void OnDiscardChangesCommand(EmptyCommandArgument parameter)
        {
            // Cleared before the reload, so the commands re-evaluated inside LoadSettings see no
            // edits.
            this.settingsChanged = false;
            ResolveEventAggregator().GetEvent<DetailEditLeaveEvent>().Publish(EmptyEventArgument.Empty);
            LoadSettings();

            // The setter raises no notification when the service returns the same instance, so
            // this one is raised in any case.
            OnPropertyChanged("Settings");
        }

        private void OnDirectoryPathCommand(EmptyCommandArgument parameter)
        {
            // Without a loaded object or a selected row there is nothing to change.
            if (this.settings == null || this.DirectorySelectedIndex < 0)
            {
                return;
            }

            IFileOrDirectoryChooseDialog saveDialog;
            saveDialog = Resolve<IFileOrDirectoryChooseDialog>();
            string path = Settings.SettingsDirectories.DisplayDirectoryTable[this.DirectorySelectedIndex].DirectoryPath;

            // Example: for a missing "D:\Data\Runs" whose parent "D:\Data" exists, the dialog
            // opens in "D:\Data"; with an empty path or no existing parent it opens at C:\.
            if (!Directory.Exists(path))
            {
                if (string.IsNullOrEmpty(path))
                {
                    path = @"C:\";
                }
                else
                {
                    // Directory.GetParent returns null for a root path, which falls back to C:\.
                    DirectoryInfo parent = Directory.GetParent(path);
                    if (parent != null && Directory.Exists(parent.FullName))
                    {
                        path = parent.FullName;
                    }
                    else
                    {
                        path = @"C:\";
                    }
                }
            }

            List<string> filter = new List<string>();
            filter.Add("*.*");

            // A single "*.*" filter; only an OK result changes the row.
            if (saveDialog.ShowDialog(path, filter, filter[0], DirectoryFilterChoice.DirectoryInFilterListAndSelected, "Select", String.Empty, "Select settings directory")
                == MessageBoxResult.OK)
            {
                // Clearing first makes the second assignment a new value even when the same path
                // is picked again.
                Settings.SettingsDirectories.DisplayDirectoryTable[this.DirectorySelectedIndex].DirectoryPath = string.Empty;
                Settings.SettingsDirectories.DisplayDirectoryTable[this.DirectorySelectedIndex].DirectoryPath = saveDialog.PathToItemToImport;
            }
        }

        private string GeneratePlateId()
        {
            StringBuilder result = new StringBuilder();

            // Without settings or plate ID options the preview is empty.
            if (this.Settings == null || this.Settings.SettingsPlateIdGeneration == null)
            {
                return result.ToString();
            }

            // The parts join in a fixed order: cartridge ID, date, then timestamp or counter, with
            // the separator only between parts that are present.
            if (this.Settings.SettingsPlateIdGeneration.UseCartridgeId == true)
            {
                string cartridgeId = this.GetCartridgeId();
                result.Append(cartridgeId);
            }

            if (this.Settings.SettingsPlateIdGeneration.UseDate == true)
            {
                if (result.Length > 0)
                {
                    result.Append(SEPERATOR);
                }

                // The date uses the invariant culture, so the preview has the same form under any
                // locale.
                result.Append(DateTime.Now.ToString(DATE_FORMAT, CultureInfo.InvariantCulture));
            }

            // Any other add-on value adds nothing and no separator.
            if (this.Settings.SettingsPlateIdGeneration.PlateIdUniquenessAddon == PlateIdUniquenessAddon.Timestamp ||
                this.Settings.SettingsPlateIdGeneration.PlateIdUniquenessAddon == PlateIdUniquenessAddon.Counter)
            {
                if (result.Length > 0)
                {
                    result.Append(SEPERATOR);
                }

                if (this.Settings.SettingsPlateIdGeneration.PlateIdUniquenessAddon == PlateIdUniquenessAddon.Timestamp)
                {
                    result.Append(DateTime.Now.ToString(TIME_FORMAT, CultureInfo.InvariantCulture));
                }
                else
                {
                    int counterLength = this.SettingsService.GetSystemConstants().PlateIdCounterLength;
                    // Example: a counter length of 5 gives the format "00000" and the text
                    // "00123"; a length of 2 gives "123", because zero placeholders pad but never
                    // cut digits.
                    result.Append(DEFAULT_COUNTER_VALUE.ToString(this.BuildCounterFormat(counterLength), CultureInfo.InvariantCulture));
                }
            }

            return result.ToString();
        }

        private string GetCartridgeId()
        {
            // Returns the fixed constant for the preview, whatever the settings hold.
            return PLATE_ID;
        }

        private string BuildCounterFormat(int length)
        {
            StringBuilder result = new StringBuilder();
            // One "0" placeholder per digit of counter length; a negative length gives the same
            // result as zero.
            for (int i = 0; i < length; i++)
            {
                result.Append("0");
            }
            return result.ToString();
        }

        private void ClearLog()
        {
            // Called on every load, so lines from an old object never reach LogChanges.
            this.settingsPropertiesLog.Clear();
        }

        private void AppendLog(string changedPath)
        {
            // Sections are tried in this order and the first match wins; a path naming none of
            // them records nothing.
            if (changedPath.Contains("Settings21Part11"))
            {
                AppendSettings21Part11Log(changedPath);
                return;
            }

            if (changedPath.Contains("SettingsDirectories"))
            {
                AppendSettingsDirectoriesLog(changedPath);
                return;
            }

            if (changedPath.Contains("SettingsInstrument"))
            {
                AppendSettingsInstrumentLog(changedPath);
                return;
            }

            if (changedPath.Contains("SettingsPlateIdGeneration"))
            {
                AppendSettingsPlateIdGenerationLog(changedPath);
                return;
            }

            if (changedPath.Contains("SettingsVisualization"))
            {
                AppendSettingsVisualizationLog(changedPath);
                return;
            }

            if (changedPath.Contains("SettingsLoggingOptions"))
            {
                AppendSettingsLoggingOptionsLog(changedPath);
                return;
            }

            if (changedPath.Contains("SettingsOrder"))
            {
                AppendSettingsOrderLog(changedPath);
                return;
            }

            if (changedPath.Contains("SettingsProcess"))
            {
                AppendSettingsProcessLog(changedPath);
                return;
            }
        }

        /// <summary>
        /// Only RiseTime is recorded for the process section; other process properties produce no
        /// line.
        /// </summary>
        private void AppendSettingsProcessLog(string changedPath)
        {
            if (changedPath.Contains("RiseTime"))
            {
                this.settingsPropertiesLog["RiseTime"] = this.GetChangedValueLog(Welrevia.ConfigurationUI.Resources.LogMessages.RiseTime, this.Settings.SettingsProcess.RiseTime.ToString(CultureInfo.InvariantCulture));
                return;
            }
        }

        /// <summary>
        /// Each order flag is logged as enabled or disabled under its own key.
        /// </summary>
        private void AppendSettingsOrderLog(string changedPath)
        {
            if (changedPath.Contains("CanUserProvideSampleInformation"))
            {
                this.settingsPropertiesLog["CanUserProvideSampleInformation"] = this.GetEnabledDisabledLog(Welrevia.ConfigurationUI.Resources.LogMessages.ProvideSampleInformation, this.Settings.SettingsOrder.CanUserProvideSampleInformation);
                return;
            }

            if (changedPath.Contains("CanUserProvideUsedBufferLotIds"))
            {
                this.settingsPropertiesLog["CanUserProvideUsedBufferLotIds"] = this.GetEnabledDisabledLog(Welrevia.ConfigurationUI.Resources.LogMessages.InputFieldsForBufferLotIDs, this.Settings.SettingsOrder.CanUserProvideUsedBufferLotIds);
                return;
            }

            if (changedPath.Contains("CanUserProvideUsedMarkerLotIds"))
            {
                this.settingsPropertiesLog["CanUserProvideUsedMarkerLotIds"] = this.GetEnabledDisabledLog(Welrevia.ConfigurationUI.Resources.LogMessages.InputFieldForMarkerLotIDs, this.Settings.SettingsOrder.CanUserProvideUsedMarkerLotIds);
                return;
            }
        }

        /// <summary>
        /// Sizes and counts are written with the invariant culture, so the log text does not depend
        /// on locale.
        /// </summary>
        private void AppendSettingsLoggingOptionsLog(string changedPath)
        {
            if (changedPath.Contains("MaxLogFileSize"))
            {
                this.settingsPropertiesLog["MaxLogFileSize"] = this.GetChangedValueLog(Welrevia.ConfigurationUI.Resources.LogMessages.MaximumLogFileSize, this.Settings.SettingsLoggingOptions.MaxLogFileSize.ToString(CultureInfo.InvariantCulture));
                return;
            }

            if (changedPath.Contains("MaxNoOfLogFiles"))
            {
                this.settingsPropertiesLog["MaxNoOfLogFiles"] = this.GetChangedValueLog(Welrevia.ConfigurationUI.Resources.LogMessages.MaximumLogFilesPerType, this.Settings.SettingsLoggingOptions.MaxNoOfLogFiles.ToString(CultureInfo.InvariantCulture));
                return;
            }
        }

        /// <summary>
        /// Substring checks are safe here because "BarColoringNonMarkerPeaks" does not contain
        /// "BarColoringMarkerPeaks".
        /// </summary>
        private void AppendSettingsVisualizationLog(string changedPath)
        {
            if (changedPath.Contains("BarColoringMarkerPeaks"))
            {
                this.settingsPropertiesLog["BarColoringMarkerPeaks"] = this.GetEnabledDisabledLog(Welrevia.ConfigurationUI.Resources.LogMessages.BarColoringMarkerPeaks, this.Settings.SettingsVisualization.BarColoringMarkerPeaks);
                return;
            }

            if (changedPath.Contains("BarColoringNonMarkerPeaks"))
            {
                this.settingsPropertiesLog["BarColoringNonMarkerPeaks"] = this.GetEnabledDisabledLog(Welrevia.ConfigurationUI.Resources.LogMessages.BarColoringNonMarkerPeaks, this.Settings.SettingsVisualization.BarColoringNonMarkerPeaks);
                return;
            }

            if (changedPath.Contains("PeakLabelType"))
            {
                this.settingsPropertiesLog["PeakLabelType"] = this.GetChangedValueLog(Welrevia.ConfigurationUI.Resources.LogMessages.PeakLabelType, this.Settings.SettingsVisualization.PeakLabelType.ToString());
                return;
            }

            if (changedPath.Contains("RepresentationType"))
            {
                this.settingsPropertiesLog["RepresentationType"] = this.GetChangedValueLog(Welrevia.ConfigurationUI.Resources.LogMessages.RepresentationType, this.Settings.SettingsVisualization.RepresentationType.ToString());
                return;
            }
        }

        /// <summary>
        /// Each plate ID option keeps its own key, so the latest value of each is logged once.
        /// </summary>
        private void AppendSettingsPlateIdGenerationLog(string changedPath)
        {
            if (changedPath.Contains("AutomaticallyPlateIdGeneration"))
            {
                this.settingsPropertiesLog["AutomaticallyPlateIdGeneration"] = this.GetEnabledDisabledLog(Welrevia.ConfigurationUI.Resources.LogMessages.AutomaticPlateIDGeneration, this.Settings.SettingsPlateIdGeneration.AutomaticallyPlateIdGeneration);
                return;
            }

            if (changedPath.Contains("PlateIdUniquenessAddon"))
            {
                this.settingsPropertiesLog["PlateIdUniquenessAddon"] = this.GetChangedValueLog(Welrevia.ConfigurationUI.Resources.LogMessages.PlateIdUniquenessAddon, this.Settings.SettingsPlateIdGeneration.PlateIdUniquenessAddon.ToString());
                return;
            }

            if (changedPath.Contains("UseCartridgeId"))
            {
                this.settingsPropertiesLog["UseCartridgeId"] = this.GetEnabledDisabledLog(Welrevia.ConfigurationUI.Resources.LogMessages.UseOfCartridgeIDInPlateIDGeneration, this.Settings.SettingsPlateIdGeneration.UseCartridgeId);
                return;
            }

            if (changedPath.Contains("UseDate"))
            {
                this.settingsPropertiesLog["UseDate"] = this.GetEnabledDisabledLog(Welrevia.ConfigurationUI.Resources.LogMessages.UseOfDateInPlateIDGeneration, this.Settings.SettingsPlateIdGeneration.UseDate);
                return;
            }
        }

        /// <summary>
        /// Properties of the instrument section other than these four produce no line.
        /// </summary>
        private void AppendSettingsInstrumentLog(string changedPath)
        {
            if (changedPath.Contains("AutomaticallyLatchCartridge"))
            {
                this.settingsPropertiesLog["AutomaticallyLatchCartridge"] = this.GetEnabledDisabledLog(Welrevia.ConfigurationUI.Resources.LogMessages.AutomaticCartridgeLatching, this.Settings.SettingsInstrument.AutomaticallyLatchCartridge);
                return;
            }

            if (changedPath.Contains("AutomaticallyRunCalibration"))
            {
                this.settingsPropertiesLog["AutomaticallyRunCalibration"] = this.GetEnabledDisabledLog(Welrevia.ConfigurationUI.Resources.LogMessages.AutomaticCalibrationRun, this.Settings.SettingsInstrument.AutomaticallyRunCalibration);
                return;
            }

            if (changedPath.Contains("ComChannel"))
            {
                this.settingsPropertiesLog["ComChannel"] = this.GetChangedValueLog(Welrevia.ConfigurationUI.Resources.LogMessages.COMChannel, this.Settings.SettingsInstrument.ComChannel);
                return;
            }

            if (changedPath.Contains("DataFrequence"))
            {
                this.settingsPropertiesLog["DataFrequence"] = this.GetChangedValueLog(Welrevia.ConfigurationUI.Resources.LogMessages.DataFrequence, this.Settings.SettingsInstrument.DataFrequence.ToString(CultureInfo.InvariantCulture));
                return;
            }
        }

        /// <summary>
        /// Every directory edit maps to one generic message under one key, so many row edits give a
        /// single line.
        /// </summary>
        private void AppendSettingsDirectoriesLog(string changedPath)
        {
            if (changedPath.Contains("DirectoryTable"))
            {
                this.settingsPropertiesLog["DirectoryTable"] = Welrevia.ConfigurationUI.Resources.LogMessages.DirectorySettingsChanged;
                return;
            }
        }

        /// <summary>
        /// The numbers are written with the invariant culture and the flag as enabled or disabled.
        /// </summary>
        private void AppendSettings21Part11Log(string changedPath)
        {
            if (changedPath.Contains("AutoLogOffTime"))
            {
                this.settingsPropertiesLog["AutoLogOffTime"] = this.GetChangedValueLog(Welrevia.ConfigurationUI.Resources.LogMessages.AutoLockTime, this.Settings.Settings21Part11.AutoLogOffTime.ToString(CultureInfo.InvariantCulture));
                return;
            }

            if (changedPath.Contains("EnableCFR21Part11"))
            {
                this.settingsPropertiesLog["EnableCFR21Part11"] = this.GetEnabledDisabledLog(Welrevia.ConfigurationUI.Resources.LogMessages.CFRPart11Support, this.Settings.Settings21Part11.EnableCFR21Part11);
                return;
            }

            if (changedPath.Contains("MaxNumberOfAllowedFailedAttempts"))
            {
                this.settingsPropertiesLog["MaxNumberOfAllowedFailedAttempts"] = this.GetChangedValueLog(Welrevia.ConfigurationUI.Resources.LogMessages.MaximumNumberOfFailedLogins, this.Settings.Settings21Part11.MaxNumberOfAllowedFailedAttempts.ToString(CultureInfo.InvariantCulture));
                return;
            }
        }

        /// <summary>
        /// Picks the enabled or the disabled message text and inserts the setting's label into it.
        /// </summary>
        private string GetEnabledDisabledLog(string var, bool value)
        {
            if (value == true)
            {
                return StringFormatter.Format(Welrevia.ConfigurationUI.Resources.LogMessages.Enabled, var);
            }
            else
            {
                return StringFormatter.Format(Welrevia.ConfigurationUI.Resources.LogMessages.Disabled, var);
            }
        }

        /// <summary>
        /// Inserts the setting's label and its new value, already converted to text by the caller.
        /// </summary>
        private string GetChangedValueLog(string var, string value)
        {
            return StringFormatter.Format(Welrevia.ConfigurationUI.Resources.LogMessages.ChangedTo, var, value);
        }
    }
}

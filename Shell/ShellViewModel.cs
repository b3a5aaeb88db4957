namespace Welrevia.Shell
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows;
    using Microsoft.Practices.Composite.Events;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Commands;
    using Welrevia.Infrastructure.Events;
    using Welrevia.Infrastructure.GlobalDialogs.AuthenticationDialog;
    using Welrevia.Infrastructure.Interfaces;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.ConfigurationUI;
    using Welrevia.Infrastructure.Interfaces.GlobalDialogs;
    using Welrevia.Infrastructure.Interfaces.InstrumentUI;
    using Welrevia.Infrastructure.Interfaces.ProcessUI;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.Infrastructure.Undo;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.Utility;
    using Welrevia.Utility.Logging;

    /// <summary>
    /// The view model of the shell window: applies the system settings, logs the user on, shows one environment at a
    /// time (process, instrument, configuration, each entered with its permission) and handles the global commands.
    /// </summary>
    public class ShellViewModel : ViewModelBase
    {
        #region fields

        /// <summary>
        /// The environments in the order the first one the user may enter is looked for, with their permissions.
        /// </summary>
        private static readonly KeyValuePair<EnvironmentChangedInformation, PermissionObject>[] EnvironmentPermissions =
        {
            new KeyValuePair<EnvironmentChangedInformation, PermissionObject>(EnvironmentChangedInformation.Process, PermissionObject.CanEnterProcessEnvironment),
            new KeyValuePair<EnvironmentChangedInformation, PermissionObject>(EnvironmentChangedInformation.Instrument, PermissionObject.CanEnterServiceEnvironment),
            new KeyValuePair<EnvironmentChangedInformation, PermissionObject>(EnvironmentChangedInformation.Configuration, PermissionObject.CanEnterConfigurationEnvironment),
        };

        private readonly Dictionary<EnvironmentChangedInformation, IEnvironmentViewModel> environments = new Dictionary<EnvironmentChangedInformation, IEnvironmentViewModel>();
        private readonly List<WelreviaCommand> commands = new List<WelreviaCommand>();
        private EnvironmentChangedInformation? shownEnvironment;

        #endregion

        #region construction

        /// <summary>
        /// Initializes a new instance of the <see cref="ShellViewModel"/> class: registers the handlers of the global
        /// commands and applies the system settings again whenever they are saved.
        /// </summary>
        /// <param name="view">The shell window.</param>
        /// <param name="container">The dependency injection container.</param>
        public ShellViewModel(IShellView view, IUnityContainer container)
            : base(container)
        {
            view.ViewModel = this;
            this.View = view;

            this.GlobalCommands = this.ResolveCommandContainer<IWelreviaGlobalCommands>();
            this.ProcessCommands = this.ResolveCommandContainer<IWelreviaProcessCommands>();
            this.InstrumentCommands = this.ResolveCommandContainer<IWelreviaInstrumentCommands>();

            foreach (KeyValuePair<EnvironmentChangedInformation, PermissionObject> environment in EnvironmentPermissions)
            {
                this.Register(this.ActivateCommandOf(environment.Key), empty => this.ActivateEnvironment(environment.Key), empty => this.MayEnter(environment.Key));
            }

            this.Register(this.GlobalCommands.LogOn, empty => this.ShowLogOn(), empty => !this.IsLoggedOn);
            this.Register(this.GlobalCommands.LogOff, empty => this.LogOff(), empty => this.IsLoggedOn);
            this.Register(this.GlobalCommands.Handover, empty => this.ShowHandover(), empty => this.IsLoggedOn);
            this.Register(this.GlobalCommands.LockApplication, empty => this.ShowLock(), empty => this.IsLoggedOn);
            this.Register(this.GlobalCommands.ChangePassword, empty => this.ShowChangePassword(), empty => this.IsLoggedOn);
            this.Register(this.GlobalCommands.AboutBox, empty => this.ShowAbout(), null);
            this.Register(this.GlobalCommands.ShowHelp, empty => this.Resolve<IHelpWrapper>().ShowHelp(), null);
            this.Register(this.GlobalCommands.Undo, empty => this.Resolve<IUndoManager>().Undo(), empty => this.Resolve<IUndoManager>().CanUndo());
            this.Register(this.GlobalCommands.Redo, empty => this.Resolve<IUndoManager>().Redo(), empty => this.Resolve<IUndoManager>().CanRedo());
            this.Register(this.GlobalCommands.OpenDataDirectory, empty => Process.Start(this.ResolveService<ISystemSettingsService>().GetDirectoryPath(Settings.RootData)), null);
            this.Register(this.GlobalCommands.ExitApplication, empty => this.Exit(), null);

            IEventAggregator eventAggregator = this.ResolveEventAggregator();
            eventAggregator.GetEvent<SettingsChangedEvent>().Subscribe(empty => this.ApplySettings());
            eventAggregator.GetEvent<SessionFinishedEvent>().Subscribe(empty => this.ReevaluateCommandsCanExecute());
            eventAggregator.GetEvent<UndoStateChangedEvent>().Subscribe(empty => this.ReevaluateCommandsCanExecute());
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets the global commands.
        /// </summary>
        public IWelreviaGlobalCommands GlobalCommands { get; private set; }

        /// <summary>
        /// Gets the commands of the process.
        /// </summary>
        public IWelreviaProcessCommands ProcessCommands { get; private set; }

        /// <summary>
        /// Gets the commands of the instrument.
        /// </summary>
        public IWelreviaInstrumentCommands InstrumentCommands { get; private set; }

        /// <summary>
        /// Gets the environment shown, or null while no user is logged on.
        /// </summary>
        public IViewModel ActiveEnvironment
        {
            get { return this.shownEnvironment.HasValue ? (IViewModel)this.environments[this.shownEnvironment.Value] : null; }
        }

        private bool IsLoggedOn
        {
            get { return this.ResolveService<ISessionController>().GetCurrentUserName() != null; }
        }

        #endregion

        #region methods

        /// <summary>
        /// Applies the system settings: the data folder of the persistence and the logging settings of the logger.
        /// </summary>
        public void ApplySettings()
        {
            this.ResolveService<IPersistenceService>().InitializeGlobalPath();

            Settings settings = this.ResolveService<ISystemSettingsService>().GetSettings();
            EnterpriseLibraryLoggerAdapter logger = this.Resolve<EnterpriseLibraryLoggerAdapter>();
            foreach (LogLevelEntry entry in settings.LogLevelEntries)
            {
                LogDestination destination;
                if (Enum.TryParse(entry.LogCategory.ToString(), out destination))
                {
                    logger.SetLogSetting(destination, true, true, entry.LogLevel, entry.LogLevel);
                }
            }

            logger.MaxLogFileSizeInMBytes = settings.SettingsLoggingOptions.MaxLogFileSize;
            logger.MaxNoOfLogFiles = settings.SettingsLoggingOptions.MaxNoOfLogFiles;
            logger.UpdateLogSettings();
        }

        /// <summary>
        /// Shows the environment, which becomes the only active one, and tells the others it has changed. An
        /// environment is created and initialized the first time it is shown.
        /// </summary>
        /// <param name="environment">The environment.</param>
        public void ActivateEnvironment(EnvironmentChangedInformation environment)
        {
            IEnvironmentViewModel shown;
            if (!this.environments.TryGetValue(environment, out shown))
            {
                shown = this.CreateEnvironment(environment);
                this.environments.Add(environment, shown);
            }

            foreach (IEnvironmentViewModel other in this.environments.Values)
            {
                other.IsActive = other == shown;
            }

            this.shownEnvironment = environment;
            this.OnPropertyChanged("ActiveEnvironment");
            this.ResolveEventAggregator().GetEvent<EnvironmentChangedEvent>().Publish(new EnvironmentChangedEventArgument(environment));
        }

        /// <summary>
        /// Applies the system settings, initializes the help (the system constants' help file, looked for in the
        /// program's folder) and logs the user on.
        /// </summary>
        /// <returns>True when a user has logged on.</returns>
        public bool Start()
        {
            this.ApplySettings();
            SystemConstants constants = this.ResolveService<ISystemSettingsService>().GetSystemConstants();
            this.Resolve<IHelpWrapper>().Initialize(AppDomain.CurrentDomain.BaseDirectory, constants.DefaultHelpFile, constants.DefaultHelpTopicName);
            return this.ShowLogOn();
        }

        /// <summary>
        /// Reevaluates the global commands after a change of the session or of the undo stack.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            foreach (WelreviaCommand command in this.commands)
            {
                command.RaiseCanExecuteChanged();
            }
        }

        private void Register(WelreviaCompositeCommand globalCommand, Action<EmptyCommandArgument> execute, Func<EmptyCommandArgument, bool> canExecute)
        {
            WelreviaCommand command = new WelreviaCommand(this, execute, canExecute);
            this.commands.Add(command);
            globalCommand.RegisterCommand(command);
        }

        private WelreviaCompositeCommand ActivateCommandOf(EnvironmentChangedInformation environment)
        {
            switch (environment)
            {
                case EnvironmentChangedInformation.Process:
                    return this.GlobalCommands.ActivateProcessEnvironment;
                case EnvironmentChangedInformation.Instrument:
                    return this.GlobalCommands.ActivateInstrumentEnvironment;
                default:
                    return this.GlobalCommands.ActivateConfigurationEnvironment;
            }
        }

        private IEnvironmentViewModel CreateEnvironment(EnvironmentChangedInformation environment)
        {
            switch (environment)
            {
                case EnvironmentChangedInformation.Process:
                    IProcessEnvironmentViewModel process = this.Resolve<IProcessEnvironmentViewModel>();
                    process.Initialize();
                    return process;
                case EnvironmentChangedInformation.Instrument:
                    IInstrumentEnvironmentViewModel instrument = this.Resolve<IInstrumentEnvironmentViewModel>();
                    instrument.Initialize();
                    return instrument;
                default:
                    IConfigurationEnvironmentViewModel configuration = this.Resolve<IConfigurationEnvironmentViewModel>();
                    configuration.Initialize();
                    return configuration;
            }
        }

        private bool MayEnter(EnvironmentChangedInformation environment)
        {
            return this.ResolveService<ISessionController>().HasBinaryPermission(EnvironmentPermissions.First(pair => pair.Key == environment).Value);
        }

        /// <summary>
        /// Shows the first environment the user may enter, unless he may stay in the one shown.
        /// </summary>
        private void ActivateFirstEnvironment()
        {
            if (this.shownEnvironment.HasValue && this.MayEnter(this.shownEnvironment.Value))
            {
                return;
            }

            this.Deactivate();
            foreach (KeyValuePair<EnvironmentChangedInformation, PermissionObject> environment in EnvironmentPermissions)
            {
                if (this.MayEnter(environment.Key))
                {
                    this.ActivateEnvironment(environment.Key);
                    return;
                }
            }
        }

        private void Deactivate()
        {
            foreach (IEnvironmentViewModel environment in this.environments.Values)
            {
                environment.IsActive = false;
            }

            this.shownEnvironment = null;
            this.OnPropertyChanged("ActiveEnvironment");
        }

        private void LogOff()
        {
            this.ResolveService<ISessionController>().EndSession();
            this.Deactivate();
            this.ShowLogOn();
        }

        private bool ShowLogOn()
        {
            if (this.Resolve<IAuthenticationDialog>().ShowDialog() != MessageBoxResult.OK)
            {
                return false;
            }

            this.ActivateFirstEnvironment();
            return true;
        }

        private void ShowHandover()
        {
            if (this.Resolve<IAuthenticationDialog>().ShowDialog(new AuthenticationDialogContext(string.Empty, true)) == MessageBoxResult.OK)
            {
                this.ActivateFirstEnvironment();
            }
        }

        private void ShowLock()
        {
            this.Resolve<ILockDialog>().ShowDialog();
        }

        private void ShowChangePassword()
        {
            this.Resolve<IChangePasswordDialog>().ShowDialog(this.ResolveService<ISessionController>().GetCurrentUserName(), false);
        }

        private void ShowAbout()
        {
            this.Resolve<IAboutDialog>().ShowDialog();
        }

        private void Exit()
        {
            this.ResolveService<ISessionController>().EndSession();
            this.ResolveEventAggregator().GetEvent<ApplicationExitEvent>().Publish(EmptyEventArgument.Empty);
            Application.Current.Shutdown();
        }

        #endregion
    }
}

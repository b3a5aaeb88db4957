namespace Welrevia.Tests.ConfigurationUI
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Threading;
    using Unity;
    using Welrevia.ConfigurationUI.ConfigurationEnvironment;
    using Welrevia.ConfigurationUI.ConfigurationSettings;
    using Welrevia.ConfigurationUI.ProfileManagerEnvironment;
    using Welrevia.ConfigurationUI.UserManagerEnvironment;
    using Welrevia.Infrastructure.Interfaces;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.ConfigurationUI;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Instrument;
    using Welrevia.Profile;
    using Welrevia.Shell;
    using Welrevia.Utility;
    using Welrevia.Utility.Logging;
    using Xunit;

    /// <summary>
    /// The program's container (<see cref="Modules.RegisterServices"/>, the profile services of ProfileModule) with
    /// the view models that ConfigurationUIModule registers, the data in a folder of its own. The module's WPF views cannot be loaded
    /// under Mono: a plain view takes their place.
    /// </summary>
    internal sealed class ConfigurationContext : IDisposable, IWelreviaLogSink
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "welrevia-data-" + Guid.NewGuid().ToString("N"));

        public readonly List<string> LoggedLines = new List<string>();

        public ConfigurationContext()
        {
            WelreviaApplicationSettings.DataFolderPath = this.Folder;
            WelreviaApplicationSettings.LogFolderPath = Path.Combine(this.Folder, "Logs");

            // The settings' folder check compares with the Windows profile folders.
            Environment.SetEnvironmentVariable("LOCALAPPDATA", Path.Combine(this.Folder, "Profile", "Local"));
            Environment.SetEnvironmentVariable("APPDATA", Path.Combine(this.Folder, "Profile", "Roaming"));

            this.Container = new UnityContainer();
            Modules.RegisterServices(this.Container, Dispatcher.CurrentDispatcher);
            this.Container.Resolve<ProfileModule>().Initialize();
            RegisterViewModels(this.Container);

            // The settings editor resolves the instrument's services when it is created.
            this.Container.Resolve<InstrumentModule>().Initialize();

            this.Container.Resolve<IWelreviaLoggerFacade>().RegisterLogSink(this, new List<LogLevel> { LogLevel.Information }, new List<LogCategory> { LogCategory.General, LogCategory.User });
        }

        public IUnityContainer Container { get; private set; }

        public IUserManagerService Users
        {
            get { return this.Container.Resolve<IUserManagerService>(); }
        }

        public ISessionController Session
        {
            get { return this.Container.Resolve<ISessionController>(); }
        }

        /// <summary>Registers the view models as ConfigurationUIModule does, each view a plain view.</summary>
        public static void RegisterViewModels(IUnityContainer container)
        {
            container
                .RegisterType<IConfigurationEnvironmentViewModel, ConfigurationEnvironmentViewModel>()
                .RegisterType<IUserManagerViewModel, UserManagerViewModel>()
                .RegisterType<IUserTableViewModel, UserTableViewModel>()
                .RegisterType<IUserEditorViewModel, UserEditorViewModel>()
                .RegisterType<IConfigurationSettingsEditorViewModel, ConfigurationSettingsEditorViewModel>()
                .RegisterType<IProfileManagerViewModel, ProfileManagerViewModel>()
                .RegisterType<IProfileTableViewModel, ProfileTableViewModel>()
                .RegisterType<IConfigurationEnvironmentView, PlainView>()
                .RegisterType<IUserManagerView, PlainView>()
                .RegisterType<IUserTableView, PlainView>()
                .RegisterType<IUserEditorView, PlainView>()
                .RegisterType<IConfigurationSettingsEditorView, PlainView>()
                .RegisterType<IProfileManagerView, PlainView>()
                .RegisterType<IProfileTableView, PlainView>();

        }

        public static PasswordClass Password(string text)
        {
            return new PasswordClass { Password = text };
        }

        /// <summary>Logs the shipped administrator on, changing the expired first-run password.</summary>
        public void LogOnAdministrator()
        {
            TestSession.LogOnAdministrator(this.Container);
        }

        /// <summary>Saves a user account with the password "secret2".</summary>
        public void AddUser(string userId, string lastName, string role, ActivationStatus status)
        {
            TestSession.AddUser(this.Container, userId, lastName, role, status);
        }

        public void LogMessage(WelreviaLogEntry entry)
        {
            this.LoggedLines.Add(entry.Message);
        }

        public void Dispose()
        {
            if (Directory.Exists(this.Folder))
            {
                Directory.Delete(this.Folder, true);
            }
        }

        /// <summary>The view of a view model, without WPF.</summary>
        private class PlainView : IConfigurationEnvironmentView, IUserManagerView, IUserTableView, IUserEditorView, IConfigurationSettingsEditorView, IProfileManagerView, IProfileTableView
        {
            public IViewModel ViewModel { get; set; }
        }
    }
}

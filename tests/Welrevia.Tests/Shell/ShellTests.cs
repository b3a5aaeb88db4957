namespace Welrevia.Tests.Shell
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Microsoft.Practices.Composite.Regions;
    using Unity;
    using Unity.Lifetime;
    using Welrevia.Infrastructure.Commands;
    using Welrevia.Infrastructure.Events;
    using Welrevia.Infrastructure.Interfaces;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.ConfigurationUI;
    using Welrevia.InstrumentUI.InstrumentEnvironment;
    using Welrevia.InstrumentUI.Logging;
    using Welrevia.InstrumentUI.Maintenance;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Profile;
    using Welrevia.Shell;
    using Welrevia.Tests.ConfigurationUI;
    using Welrevia.Tests.Instrument;
    using Welrevia.Tests.InstrumentUI;
    using Welrevia.Utility;
    using Welrevia.Utility.Logging;
    using Xunit;

    /// <summary>
    /// The start: the shell's view model in the program's container, with the command containers of
    /// InfrastructureModule, the instrument and configuration environments and the administrator logged on (the
    /// process environment's status panel and the dialogs need WPF).
    /// </summary>
    public class ShellTests
    {
        [Fact]
        public void EachEnvironmentIsShownAlone_WithItsPermission_AndTheInstrumentEnvironmentOffersThePermittedTabs()
        {
            using (InstrumentUIRig rig = new InstrumentUIRig())
            {
                IUnityContainer container = rig.Instrument.Container;
                container.Resolve<ProfileModule>().Initialize();
                ConfigurationContext.RegisterViewModels(container);
                ShellViewModel shell = CreateShell(container);
                List<EnvironmentChangedEventArgument> changes = rig.Instrument.Record<EnvironmentChangedEvent, EnvironmentChangedEventArgument>();
                IRegion tabRegion = container.Resolve<IRegionManager>().Regions[Welrevia.InstrumentUI.Constants.InstrumentTabRegionName];

                shell.GlobalCommands.ActivateInstrumentEnvironment.Execute(null);
                InstrumentEnvironmentViewModel instrument = (InstrumentEnvironmentViewModel)shell.ActiveEnvironment;
                Assert.True(instrument.IsActive);
                Assert.Equal(5, instrument.Tabs.Count);
                Assert.Same(container.Resolve<IMaintenanceViewModel>(), instrument.ActiveTab);
                Assert.Equal(new[] { instrument.ActiveTab.View }, tabRegion.ActiveViews);

                shell.GlobalCommands.ActivateConfigurationEnvironment.Execute(null);
                Assert.Same(container.Resolve<IConfigurationEnvironmentViewModel>().GetType(), shell.ActiveEnvironment.GetType());
                Assert.True(((IEnvironmentViewModel)shell.ActiveEnvironment).IsActive);
                Assert.False(instrument.IsActive);
                Assert.Equal(new[] { EnvironmentChangedInformation.Instrument, EnvironmentChangedInformation.Configuration }, changes.Select(change => change.ActiveEnvironment).ToArray());

                // While a page of the instrument environment runs, the user stays on its tab and in the environment.
                shell.GlobalCommands.ActivateInstrumentEnvironment.Execute(null);
                container.Resolve<Microsoft.Practices.Composite.Events.IEventAggregator>().GetEvent<DetailEditEnterEvent>().Publish(new DetailEditEventArgument(new DetailEditEventArgumentSender()));
                Assert.False(shell.GlobalCommands.ActivateConfigurationEnvironment.CanExecute(null));
                Assert.False(instrument.Tabs.Single(tab => tab is ILoggingViewModel).IsEnabled);
                container.Resolve<Microsoft.Practices.Composite.Events.IEventAggregator>().GetEvent<DetailEditLeaveEvent>().Publish(EmptyEventArgument.Empty);
                Assert.True(shell.GlobalCommands.ActivateConfigurationEnvironment.CanExecute(null));

                // A user of the role User may enter neither the configuration nor the instrument environment; of
                // the instrument tabs he may use the logging.
                TestSession.AddUser(container, "lab1", "Lovelace", "User", ActivationStatus.Activated);
                Assert.Equal(AuthenticationResult.AuthenticationSuccessful, container.Resolve<ISessionController>().ChangeCurrentUser("lab1", new PasswordClass { Password = "secret2" }).Result);
                Assert.False(shell.GlobalCommands.ActivateConfigurationEnvironment.CanExecute(null));
                Assert.False(shell.GlobalCommands.ActivateInstrumentEnvironment.CanExecute(null));
                Assert.True(shell.GlobalCommands.ActivateProcessEnvironment.CanExecute(null));
                Assert.Equal(new[] { container.Resolve<ILoggingViewModel>() }, instrument.Tabs);
                Assert.Same(container.Resolve<ILoggingViewModel>(), instrument.ActiveTab);
            }
        }

        [Fact]
        public void TheSystemSettingsNameTheLogsAndTheDataFolder_AtTheStartAndWhenTheyAreSaved()
        {
            using (InstrumentRig rig = new InstrumentRig())
            {
                ShellViewModel shell = CreateShell(rig.Container);
                shell.ApplySettings();
                rig.Resolve<IWelreviaLoggerFacade>().Log(LogLevel.Information, LogCategory.User, "user logged on");
                string userLog = Directory.GetFiles(WelreviaApplicationSettings.LogFolderPath, "User logs - *.log").Single();
                using (StreamReader reader = new StreamReader(new FileStream(userLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    Assert.Contains("user logged on", reader.ReadToEnd());
                }

                ISystemSettingsService settingsService = rig.Resolve<ISystemSettingsService>();
                Settings settings = settingsService.GetSettings();
                string elsewhere = Path.Combine(WelreviaApplicationSettings.DataFolderPath, "Elsewhere");
                Directory.CreateDirectory(elsewhere);
                settings.SettingsDirectories.DirectoryTable.Single(entry => entry.DirectoryType == Settings.RootData).DirectoryPath = elsewhere;
                settingsService.SaveSettings(settings, SettingsType.Global);
                rig.Pump(100);
                Assert.Equal(Path.Combine(elsewhere, EntityType.DnaResult.ToString()), rig.Resolve<IPersistenceService>().GetEntityDir(EntityType.DnaResult));
            }
        }

        /// <summary>
        /// Creates the shell's view model with the command containers InfrastructureModule registers.
        /// </summary>
        private static ShellViewModel CreateShell(IUnityContainer container)
        {
            container
                .RegisterType<IWelreviaGlobalCommands, WelreviaGlobalCommands>(new ContainerControlledLifetimeManager())
                .RegisterType<IWelreviaProcessCommands, WelreviaProcessCommands>(new ContainerControlledLifetimeManager())
                .RegisterType<IWelreviaInstrumentCommands, WelreviaInstrumentCommands>(new ContainerControlledLifetimeManager())
                .RegisterInstance<IShellView>(new PlainShellView());
            return container.Resolve<ShellViewModel>();
        }

        private class PlainShellView : IShellView
        {
            public IViewModel ViewModel { get; set; }
        }
    }
}

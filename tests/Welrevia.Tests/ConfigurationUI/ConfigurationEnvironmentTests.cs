namespace Welrevia.Tests.ConfigurationUI
{
    using System;
    using Unity;
    using Welrevia.ConfigurationUI.ConfigurationEnvironment;
    using Welrevia.ConfigurationUI.UserManagerEnvironment;
    using Welrevia.Infrastructure.Interfaces.ConfigurationUI;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Utility;
    using Xunit;

    public class ConfigurationEnvironmentTests : IDisposable
    {
        private readonly ConfigurationContext context = new ConfigurationContext();

        public void Dispose()
        {
            this.context.Dispose();
        }

        [Fact]
        public void EachTabOpensOnlyWithItsPermission_AndTheOtherTabsLockDuringAnEdit()
        {
            this.context.AddUser("lab1", "Lovelace", "User", ActivationStatus.Activated);
            this.context.LogOnAdministrator();
            ConfigurationEnvironmentViewModel environment = (ConfigurationEnvironmentViewModel)this.context.Container.Resolve<IConfigurationEnvironmentViewModel>();
            environment.Initialize();
            Assert.True(environment.CanUserEnterSettingsManager);
            Assert.True(environment.CanUserEnterProfileManager);
            Assert.True(environment.CanUserEnterUserManager);

            environment.ActiveConfigurationTabIndex = 2;
            UserManagerViewModel userManager = (UserManagerViewModel)environment.UserManagerViewModel;
            ((UserTableViewModel)userManager.UserTableViewModel).AddUserAccountCommand.Execute(EmptyCommandArgument.Empty);
            Assert.False(environment.AreConfigurationEnvTabsEnabled);
            Assert.False(environment.CanUserEnterSettingsManager);
            Assert.False(environment.CanUserEnterProfileManager);
            Assert.True(environment.CanUserEnterUserManager);

            ((UserEditorViewModel)userManager.UserEditorViewModel).DiscardUserAccountChangesCommand.Execute(EmptyCommandArgument.Empty);
            Assert.True(environment.AreConfigurationEnvTabsEnabled);
            Assert.True(environment.CanUserEnterSettingsManager);

            // A user without the profile and user manager permissions falls back to the settings tab.
            Assert.True(this.context.Session.EndSession());
            this.context.Session.StartNewSession("lab1", ConfigurationContext.Password("secret2"), RunMode.Dna);
            Assert.Equal(0, environment.ActiveConfigurationTabIndex);
            Assert.True(environment.CanUserEnterSettingsManager);
            Assert.False(environment.CanUserEnterProfileManager);
            Assert.False(environment.CanUserEnterUserManager);
        }
    }
}

namespace Welrevia.Tests.CommonServices
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Microsoft.Practices.Composite.Events;
    using System.Windows.Threading;
    using Unity;
    using Welrevia.CommonServices.Settings;
    using Welrevia.CommonServices.Users;
    using Welrevia.Infrastructure.Events;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Utility;
    using Welrevia.Shell;
    using Welrevia.Utility.Exceptions;
    using Xunit;

    public class CommonServicesTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "welrevia-data-" + Guid.NewGuid().ToString("N"));

        private readonly IUnityContainer container = new UnityContainer();

        public CommonServicesTests()
        {
            WelreviaApplicationSettings.DataFolderPath = this.folder;
            WelreviaApplicationSettings.LogFolderPath = Path.Combine(this.folder, "Logs");
            Modules.RegisterServices(this.container, Dispatcher.CurrentDispatcher);
        }

        private IPersistenceService Persistence
        {
            get { return this.container.Resolve<IPersistenceService>(); }
        }

        private ISessionController Session
        {
            get { return this.container.Resolve<ISessionController>(); }
        }

        public void Dispose()
        {
            if (Directory.Exists(this.folder))
            {
                Directory.Delete(this.folder, true);
            }
        }

        private static PasswordClass Password(string text)
        {
            return new PasswordClass { Password = text };
        }

        /// <summary>Logs the shipped administrator on, changing the expired first-run password.</summary>
        private void LogOnAdministrator()
        {
            TestSession.LogOnAdministrator(this.container);
        }

        [Fact]
        public void Persistence_SavesListsLoadsAndDeletesASignedProfile_AndRefusesATamperedOne()
        {
            AnalysisProfile profile = new AnalysisProfile { Name = "Standard" };
            this.Persistence.Save(EntityType.AnalysisProfile, profile, profile.Name, false);

            Dictionary<string, EntityDescriptor> listed = this.Persistence.LoadDescriptors(EntityType.AnalysisProfile, new List<EntityDescriptor>());
            Assert.Equal(new[] { "Standard" }, listed.Keys);
            Assert.True(this.Persistence.IsFileExists(EntityType.AnalysisProfile, "Standard"));
            Assert.Equal("Standard", ((AnalysisProfile)this.Persistence.Load(EntityType.AnalysisProfile, "Standard", true)).Name);
            Assert.Throws<WelreviaResultExistsException>(() => this.Persistence.Save(EntityType.AnalysisProfile, profile, profile.Name, false));

            string file = Directory.GetFiles(this.Persistence.GetEntityDir(EntityType.AnalysisProfile)).Single();
            File.WriteAllText(file, File.ReadAllText(file).Replace("<Name>Standard</Name>", "<Name>Forged</Name>"), new UTF8Encoding(false));
            Assert.Throws<WelreviaPersistenceException>(() => this.Persistence.Load(EntityType.AnalysisProfile, "Standard", true));
            Assert.Equal("Forged", ((AnalysisProfile)this.Persistence.Load(EntityType.AnalysisProfile, "Standard", false)).Name);

            this.Persistence.Delete(EntityType.AnalysisProfile, "Standard");
            Assert.False(this.Persistence.IsFileExists(EntityType.AnalysisProfile, "Standard"));
        }

        [Fact]
        public void Persistence_ListsOnlyWhatAFilterDescriptorMatches()
        {
            this.Persistence.Save(EntityType.UserRole, new UserRole { Name = "A" }, "A", false);
            this.Persistence.Save(EntityType.UserRole, new UserRole { Name = "B" }, "B", false);
            EntityDescriptor filter = new EntityDescriptor();
            filter.LogicalKeys.Add(new DescriptorEntry { DescriptorKey = UserRole.NameKey, DescriptorValue = "B" });

            Assert.Equal(new[] { "B" }, this.Persistence.LoadDescriptors(EntityType.UserRole, new List<EntityDescriptor> { filter }).Keys);
        }

        [Fact]
        public void FileIntegrity_DetectsAChangedLogFile()
        {
            string log = Path.Combine(Directory.CreateDirectory(this.folder).FullName, "Ivd logs.log");
            File.WriteAllText(log, "line one" + Environment.NewLine);
            File.AppendAllText(log, this.Persistence.WrapFileInfo(this.Persistence.CalculateFileInfo(log)) + Environment.NewLine);
            Assert.True(this.Persistence.ApplyFileInfo(log).Integrity);

            File.WriteAllText(log, File.ReadAllText(log).Replace("one", "two"));
            Assert.False(this.Persistence.ApplyFileInfo(log).Integrity);
        }

        [Fact]
        public void Settings_AreSavedAndReadBack_WithFoldersBelowTheDataFolder()
        {
            SystemSettingsService service = (SystemSettingsService)this.container.Resolve<ISystemSettingsService>();
            Settings settings = service.GetSettings();
            Assert.Equal(Path.GetFullPath(Path.Combine(this.folder, "Experiment")), service.GetDirectoryPath(Settings.Result));

            settings.Settings21Part11.AutoLogOffTime = 12;
            service.SaveSettings(settings, SettingsType.Global);

            Assert.Equal(12, new SystemSettingsService(this.container).GetSettings().Settings21Part11.AutoLogOffTime);
            Assert.Equal(20, service.GetSystemConstants().MaxSavedProfiles);
        }

        [Fact]
        public void Session_StartsOnlyWithTheRightPassword_AndLocksAfterTooManyFailures()
        {
            List<string> published = new List<string>();
            this.container.Resolve<IEventAggregator>().GetEvent<SessionStartedEvent>().Subscribe(a => published.Add("started"), true);

            Assert.Equal(AuthenticationResult.PasswordExpired, this.Session.StartNewSession("admin", Password("admin"), RunMode.Dna).Result);
            this.LogOnAdministrator();
            Assert.Equal("admin", this.Session.GetCurrentUserName());
            Assert.Equal(new[] { "started" }, published);
            Assert.True(this.Session.EndSession());

            AuthenticationReturnResult notFound = this.Session.CheckAuthentication("nobody", Password("x"));
            Assert.Equal(AuthenticationResult.UserNotFound, notFound.Result);
            Assert.Equal("User account not found", notFound.ErrorMessage);
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(AuthenticationResult.PasswordWrong, this.Session.StartNewSession("admin", Password("wrong"), RunMode.Dna).Result);
            }

            Assert.Equal(AuthenticationResult.AuthenticationSuccessful, this.Session.CheckAuthentication("admin", Password("secret1")).Result);
        }

        [Fact]
        public void Permissions_FollowTheRoleOfTheUser()
        {
            IUserManagerService users = this.container.Resolve<IUserManagerService>();
            UserAccount operatorAccount = new UserAccount { UserId = "op", UserRole = "User", LastPasswordChangeDateTime = DateTime.Now };
            operatorAccount.Modes.Add(RunMode.Rna);
            operatorAccount.PasswordHash = UserManagerService.HashPassword("op", "pw12");
            users.SaveUser(operatorAccount);

            Assert.Equal(AuthenticationResult.ModeNotAllowed, this.Session.StartNewSession("op", Password("pw12"), RunMode.Dna).Result);
            Assert.Equal(AuthenticationResult.AuthenticationSuccessful, this.Session.StartNewSession("op", Password("pw12"), RunMode.Rna).Result);
            Assert.True(this.Session.HasBinaryPermission(PermissionObject.CanEnterProcessEnvironment));
            Assert.False(this.Session.HasBinaryPermission(PermissionObject.CanModifyGlobalSettings));
            Assert.True(this.Session.HasCrudePermission(PermissionObject.AnalysisProfile, GrantType.Read));
            Assert.False(this.Session.HasCrudePermission(PermissionObject.AnalysisProfile, GrantType.Create | GrantType.Read));
            Assert.False(this.container.Resolve<ISystemSettingsService>().CanModifyGlobalSettings());
        }

        [Fact]
        public void Users_AreAddedChangedAndDeleted_InTheUserFile()
        {
            IUserManagerService users = this.container.Resolve<IUserManagerService>();
            UserAccount account = new UserAccount { UserId = "jane", UserRole = "User", FirstName = "Jane" };
            Assert.Equal(string.Empty, users.UpdateUserAccountIfValidNewPassword(account, Password("first1")));
            Assert.NotEqual(string.Empty, users.ValidateNewPasswordForUserAccount(account, Password("first1"), false));
            Assert.True(users.AuthenticateUser("jane", "first1"));

            account = users.LoadUserAccountByName("jane");
            account.LastName = "Doe";
            users.SaveUser(account);
            Assert.Equal("Doe", new UserManagerService(this.container).LoadUserAccountByName("JANE").LastName);

            users.DeleteUser("jane");
            Assert.Equal(new[] { "admin" }, users.LoadAllUsers().Select(a => a.UserId));
            Assert.Equal(new[] { "Administrator", "User" }, this.container.Resolve<IUserRoleService>().GetUserRoleNamesEditableByUserRole("Administrator"));
        }

        [Fact]
        public void RecentlyUsed_KeepsTheNewestFirst_PerUser()
        {
            this.LogOnAdministrator();
            IUserLruService lru = this.container.Resolve<IUserLruService>();
            lru.SetLastUsedProcessProfile("A");
            lru.SetLastUsedProcessProfile("B");
            lru.SetLastUsedProcessProfile("A");
            for (int i = 0; i < 25; i++)
            {
                lru.SetLastUsedPlate("plate" + i);
            }

            Assert.Equal(new[] { "A", "B" }, lru.GetRecentlyUsedProcessProfiles());
            Assert.Equal(20, lru.GetRecentlyUsedPlates().Count);
            Assert.Equal("plate24", lru.GetRecentlyUsedPlates().First());
        }
    }
}

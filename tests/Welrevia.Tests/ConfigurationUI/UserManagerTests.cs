namespace Welrevia.Tests.ConfigurationUI
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using Unity;
    using Welrevia.CommonServices.Users;
    using Welrevia.ConfigurationUI.UserManagerEnvironment;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Utility;
    using Xunit;

    public class UserManagerTests : IDisposable
    {
        private readonly ConfigurationContext context = new ConfigurationContext();

        private UserManagerViewModel manager;

        private UserTableViewModel Table
        {
            get { return (UserTableViewModel)this.manager.UserTableViewModel; }
        }

        private UserEditorViewModel Editor
        {
            get { return (UserEditorViewModel)this.manager.UserEditorViewModel; }
        }

        public void Dispose()
        {
            this.context.Dispose();
        }

        /// <summary>Logs the administrator on and opens the user manager as the configuration environment does.</summary>
        private void Open()
        {
            this.context.LogOnAdministrator();
            this.manager = (UserManagerViewModel)this.context.Container.Resolve<IUserManagerViewModel>();
            this.manager.Initialize();
        }

        private void Select(string userId)
        {
            this.Table.SelectedUserAccount = this.Table.UserAccounts.Single(account => account.UserId == userId);
        }

        private UserAccount SavedAccount(string userId)
        {
            return new UserManagerService(this.context.Container).LoadUserAccountByName(userId);
        }

        [Fact]
        public void AddingAUser_LocksTheTable_AndSavesTheAccountIntoTheUserFile()
        {
            this.Open();
            Assert.Equal(new[] { "admin" }, this.Table.UserAccounts.Select(account => account.UserId));

            this.Table.AddUserAccountCommand.Execute(EmptyCommandArgument.Empty);
            Assert.False(this.Table.IsUserTableEnabled);
            Assert.True(this.Editor.IsUserEditorEnabled);
            Assert.True(this.Editor.IsCreateNewUserAccountRequest);
            Assert.False(this.Editor.ApplyUserAccountChangesCommand.CanExecute(EmptyCommandArgument.Empty));

            this.Editor.UserAccount.UserId = "lab1";
            this.Editor.UserAccount.FirstName = "Ada";
            this.Editor.UserAccount.UserRole = "User";
            this.Editor.IsModeRnaSelected = true;
            this.Editor.NewPassword.Password = "secret2";
            this.Editor.ConfirmPassword.Password = "secret2";
            Assert.Equal(string.Empty, this.Editor.ValidationMessage);
            this.Editor.ApplyUserAccountChangesCommand.Execute(EmptyCommandArgument.Empty);

            UserAccount saved = this.SavedAccount("lab1");
            Assert.Equal("Ada", saved.FirstName);
            Assert.Equal(new[] { RunMode.Rna }.ToList(), saved.Modes);
            Assert.True(new UserManagerService(this.context.Container).AuthenticateUser("lab1", "secret2"));
            Assert.Equal("lab1", this.Table.SelectedUserAccount.UserId);
            Assert.True(this.Table.IsUserTableEnabled);
            Assert.False(this.Editor.IsCreateNewUserAccountRequest);
            Assert.Contains("User Editor - User Account Creation Success", this.context.LoggedLines);
        }

        [Fact]
        public void EditingAUser_SavesTheChange_AndCancellingRestoresTheSavedAccount()
        {
            this.context.AddUser("lab1", "Lovelace", "User", ActivationStatus.Activated);
            this.Open();
            this.Select("lab1");
            Assert.True(this.Editor.IsUserEditorEnabled);

            this.Editor.UserAccount.LastName = "Byron";
            Assert.False(this.Table.IsUserTableEnabled);
            this.Editor.DiscardUserAccountChangesCommand.Execute(EmptyCommandArgument.Empty);
            Assert.Equal("Lovelace", this.Editor.UserAccount.LastName);
            Assert.Equal("Lovelace", this.SavedAccount("lab1").LastName);
            Assert.True(this.Table.IsUserTableEnabled);

            this.Editor.UserAccount.LastName = "King";
            this.Editor.IsStatusActivated = false;
            this.Editor.ApplyUserAccountChangesCommand.Execute(EmptyCommandArgument.Empty);
            Assert.Equal("King", this.SavedAccount("lab1").LastName);
            Assert.Equal(ActivationStatus.Deactivated, this.SavedAccount("lab1").ActivationStatus);
            Assert.True(new UserManagerService(this.context.Container).AuthenticateUser("lab1", "secret2"));

            // The deactivated account is listed only on request.
            Assert.False(this.Editor.IsUserEditorEnabled);
            Assert.DoesNotContain(this.Table.UserAccounts, account => account.UserId == "lab1");
            this.Table.ShowDeactivatedUsers = true;
            Assert.Contains(this.Table.UserAccounts, account => account.UserId == "lab1");
        }

        [Fact]
        public void CancellingANewUser_LeavesNoAccountAndNoSelection()
        {
            this.Open();
            this.Table.AddUserAccountCommand.Execute(EmptyCommandArgument.Empty);
            this.Editor.UserAccount.UserId = "lab1";
            this.Editor.DiscardUserAccountChangesCommand.Execute(EmptyCommandArgument.Empty);

            Assert.Null(this.SavedAccount("lab1"));
            Assert.Null(this.Editor.UserAccount);
            Assert.False(this.Editor.IsUserEditorEnabled);
            Assert.True(this.Table.IsUserTableEnabled);
        }

        [Fact]
        public void TheTableSortsByAColumn_TogglingTheDirection_TiesByUserId()
        {
            this.context.AddUser("carl", "Smith", "User", ActivationStatus.Activated);
            this.context.AddUser("bert", "Smith", "User", ActivationStatus.Activated);
            this.context.AddUser("anna", "Jones", "User", ActivationStatus.Activated);
            this.Open();

            Assert.Equal(ListSortDirection.Ascending, this.Table.SortUserTable("LastName", null));
            Assert.Equal(new[] { "admin", "anna", "bert", "carl" }, this.Table.UserAccounts.Select(account => account.UserId));
            Assert.Equal(ListSortDirection.Descending, this.Table.SortUserTable("LastName", ListSortDirection.Ascending));
            Assert.Equal(new[] { "carl", "bert", "anna", "admin" }, this.Table.UserAccounts.Select(account => account.UserId));
        }

        [Fact]
        public void TheEditorRefusesAnAccountThatBreaksARule()
        {
            this.context.AddUser("lab1", "Lovelace", "User", ActivationStatus.Activated);
            this.Open();
            this.Table.AddUserAccountCommand.Execute(EmptyCommandArgument.Empty);
            UserAccount account = this.Editor.UserAccount;
            account.UserRole = "User";
            this.Editor.IsModeDnaSelected = true;
            this.Editor.NewPassword.Password = "secret2";
            this.Editor.ConfirmPassword.Password = "secret2";

            account.UserId = "lab 2";
            Assert.Contains("may not contain white-space", this.Editor.ValidationMessage);
            account.UserId = "LAB1";
            Assert.Contains("already in use", this.Editor.ValidationMessage);
            account.UserId = "lab2";
            this.Editor.IsModeDnaSelected = false;
            Assert.Contains("Run Mode", this.Editor.ValidationMessage);
            this.Editor.IsModeDnaSelected = true;
            this.Editor.ConfirmPassword.Password = "secret3";
            Assert.Contains("doesn't math", this.Editor.ValidationMessage);
            this.Editor.NewPassword.Password = string.Empty;
            this.Editor.ConfirmPassword.Password = string.Empty;
            Assert.NotEqual(string.Empty, this.Editor.ValidationMessage);
            Assert.False(this.Editor.ApplyUserAccountChangesCommand.CanExecute(EmptyCommandArgument.Empty));

            this.Editor.NewPassword.Password = "secret2";
            this.Editor.ConfirmPassword.Password = "secret2";
            Assert.True(this.Editor.ApplyUserAccountChangesCommand.CanExecute(EmptyCommandArgument.Empty));
        }
    }
}

namespace Welrevia.ConfigurationUI.UserManagerEnvironment
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.Utility;

    /// <summary>
    /// View-model of the user table: lists the user accounts that the logged-on user may edit, selects one into the
    /// shared user account context, asks for a new one and sorts the table.
    /// </summary>
    public class UserTableViewModel : ViewModelBase, IUserTableViewModel
    {
        private readonly WelreviaCommand addUserAccountCommand;

        private WelreviaContext<UserAccount> userAccountContext;

        private List<UserAccount> userAccounts = new List<UserAccount>();

        private UserAccount selectedUserAccount;

        private bool isUserTableEnabled = true;

        private bool isNewUserAdded;

        private bool showDeactivatedUsers;

        private string sortPropertyName;

        private ListSortDirection sortDirection;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserTableViewModel" /> class using the specified view and dependency injection container.
        /// </summary>
        /// <param name="view">The view associated with this view model.</param>
        /// <param name="container">The dependency injection container responsible for creating services and view models on an as-needed basis.</param>
        public UserTableViewModel(IUserTableView view, IUnityContainer container)
            : base(container)
        {
            this.addUserAccountCommand = new WelreviaCommand(this, this.OnAddUserAccountCommand, this.OnAddUserAccountCommandCanExecute);

            view.ViewModel = this;
            this.View = view;
        }

        #region IViewModel Events

        /// <summary>
        /// Occurs when a user account of the table has been selected into the context.
        /// </summary>
        public event EventHandler UserTableEntrySelected;

        /// <summary>
        /// Occurs when a new user account is asked for.
        /// </summary>
        public event EventHandler UserTableEntryAdded;

        /// <summary>
        /// Occurs when the table has been (re)loaded without a selection.
        /// </summary>
        public event EventHandler UserTableLoaded;

        #endregion

        /// <summary>
        /// Gets or sets a value indicating whether the table may be used (not while an account is edited).
        /// </summary>
        public bool IsUserTableEnabled
        {
            get { return this.isUserTableEnabled; }
            set
            {
                if (this.isUserTableEnabled == value)
                {
                    return;
                }

                this.isUserTableEnabled = value;
                this.OnPropertyChanged("IsUserTableEnabled");
                this.addUserAccountCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the edited account is a new one.
        /// </summary>
        public bool IsNewUserAdded
        {
            get { return this.isNewUserAdded; }
            set { this.isNewUserAdded = value; }
        }

        /// <summary>
        /// Gets or sets the context that holds the user account shared with the user editor.
        /// </summary>
        public WelreviaContext<UserAccount> UserAccountContext
        {
            get { return this.userAccountContext; }
            set
            {
                if (this.userAccountContext != null)
                {
                    this.userAccountContext.PropertyChanged -= this.OnUserAccountContextPropertyChanged;
                }

                this.userAccountContext = value;
                if (this.userAccountContext != null)
                {
                    this.userAccountContext.PropertyChanged += this.OnUserAccountContextPropertyChanged;
                }
            }
        }

        /// <summary>
        /// Gets the service that loads and saves the user accounts.
        /// </summary>
        public IUserManagerService UserManagerService
        {
            get { return this.ResolveService<IUserManagerService>(); }
        }

        /// <summary>
        /// Gets the user accounts the table shows, in the order of the last sort.
        /// </summary>
        public List<UserAccount> UserAccounts
        {
            get { return this.userAccounts; }
        }

        /// <summary>
        /// Gets or sets the selected user account; selecting one puts it into the context.
        /// </summary>
        public UserAccount SelectedUserAccount
        {
            get { return this.selectedUserAccount; }
            set
            {
                if (this.selectedUserAccount == value)
                {
                    return;
                }

                this.selectedUserAccount = value;
                this.OnPropertyChanged("SelectedUserAccount");
                if (value != null)
                {
                    this.userAccountContext.Data = value;
                    this.Raise(this.UserTableEntrySelected);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether deactivated user accounts are listed too.
        /// </summary>
        public bool ShowDeactivatedUsers
        {
            get { return this.showDeactivatedUsers; }
            set
            {
                if (this.showDeactivatedUsers == value)
                {
                    return;
                }

                this.showDeactivatedUsers = value;
                this.OnPropertyChanged("ShowDeactivatedUsers");
                this.LoadUserAccounts();
            }
        }

        /// <summary>
        /// Gets the command that asks for a new user account.
        /// </summary>
        public WelreviaCommand AddUserAccountCommand
        {
            get { return this.addUserAccountCommand; }
        }

        /// <summary>
        /// Initializes the table with the context shared with the user editor and loads it.
        /// </summary>
        /// <param name="userEditorContext">The user account context.</param>
        public void Initialize(WelreviaContext<UserAccount> userEditorContext)
        {
            this.UserAccountContext = userEditorContext;
            this.InitializeUserTable();
        }

        /// <summary>
        /// Loads the user accounts without a selection.
        /// </summary>
        public void InitializeUserTable()
        {
            this.LoadUserAccounts();
            this.SelectedUserAccount = null;
            this.Raise(this.UserTableLoaded);
        }

        /// <summary>
        /// Reloads the user accounts and selects the one with the user id into the context.
        /// </summary>
        /// <param name="userName">The user id.</param>
        /// <returns>True when the table lists the account.</returns>
        public bool ReloadUpdatedUserAccount(string userName)
        {
            this.LoadUserAccounts();
            this.selectedUserAccount = this.userAccounts.FirstOrDefault(account => string.Equals(account.UserId, userName, StringComparison.OrdinalIgnoreCase));
            this.OnPropertyChanged("SelectedUserAccount");
            if (this.selectedUserAccount == null)
            {
                return false;
            }

            this.userAccountContext.Data = this.selectedUserAccount;
            return true;
        }

        /// <summary>
        /// Sorts the table by a property, ascending unless it is sorted ascending by that property already.
        /// </summary>
        /// <param name="propertyName">The name of the <see cref="UserAccount"/> property.</param>
        /// <param name="direction">The direction the column is sorted in now, if any.</param>
        /// <returns>The new sort direction.</returns>
        public ListSortDirection SortUserTable(string propertyName, ListSortDirection? direction)
        {
            this.sortPropertyName = propertyName;
            this.sortDirection = direction == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            this.ShowUserAccounts(new List<UserAccount>(this.userAccounts));
            return this.sortDirection;
        }

        /// <summary>
        /// Disposes the view-model and releases any managed resources.
        /// </summary>
        protected override void OnDisposeManagedResources()
        {
            base.OnDisposeManagedResources();
            this.UserAccountContext = null;
        }

        private void LoadUserAccounts()
        {
            string userName = this.ResolveService<ISessionController>().GetCurrentUserName();
            this.ShowUserAccounts(this.UserManagerService.LoadAllUsersEditableByUserAccount(userName)
                .Where(account => this.showDeactivatedUsers || account.ActivationStatus == ActivationStatus.Activated)
                .ToList());
        }

        private void ShowUserAccounts(List<UserAccount> accounts)
        {
            if (this.sortPropertyName != null)
            {
                accounts.Sort(new UserAccountComparer(this.sortPropertyName, this.sortDirection));
            }

            this.userAccounts = accounts;
            this.OnPropertyChanged("UserAccounts");
        }

        private void OnUserAccountContextPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.userAccountContext.Data == null && this.selectedUserAccount != null)
            {
                this.selectedUserAccount = null;
                this.OnPropertyChanged("SelectedUserAccount");
            }
        }

        private bool OnAddUserAccountCommandCanExecute(EmptyCommandArgument parameter)
        {
            return this.IsUserTableEnabled;
        }

        private void OnAddUserAccountCommand(EmptyCommandArgument parameter)
        {
            this.Raise(this.UserTableEntryAdded);
            this.IsNewUserAdded = true;
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}

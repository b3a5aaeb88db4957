namespace Welrevia.ConfigurationUI.UserManagerEnvironment
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Text.RegularExpressions;
    using Unity;
    using Welrevia.ConfigurationUI.Resources;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.GlobalDialogs;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Utility;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Internationalization;
    using Welrevia.Utility.Logging;

    /// <summary>
    /// View-model of the user editor: edits a copy of the user account of the shared context (or a new one), checks
    /// it and saves it through the user manager service.
    /// </summary>
    public class UserEditorViewModel : ViewModelBase, IUserEditorViewModel
    {
        private readonly WelreviaCommand applyUserAccountChangesCommand;

        private readonly WelreviaCommand discardUserAccountChangesCommand;

        private WelreviaContext<UserAccount> userAccountContext;

        private UserAccount userAccount;

        private PasswordClass newPassword;

        private PasswordClass confirmPassword;

        private bool isUserEditorEnabled;

        private bool isCreateNewUserAccountRequest;

        private List<string> userRoles = new List<string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="UserEditorViewModel" /> class using the specified view and dependency injection container.
        /// </summary>
        /// <param name="view">The view associated with this view model.</param>
        /// <param name="container">The dependency injection container responsible for creating services and view models on an as-needed basis.</param>
        public UserEditorViewModel(IUserEditorView view, IUnityContainer container)
            : base(container)
        {
            this.applyUserAccountChangesCommand = new WelreviaCommand(this, this.OnApplyUserAccountChangesCommand, this.OnApplyUserAccountChangesCommandCanExecute);
            this.discardUserAccountChangesCommand = new WelreviaCommand(this, this.OnDiscardUserAccountChangesCommand, this.OnDiscardUserAccountChangesCommandCanExecute);

            view.ViewModel = this;
            this.View = view;
        }

        /// <summary>
        /// Occurs when the user changes the edited account.
        /// </summary>
        public event EventHandler EditingStarted;

        /// <summary>
        /// Occurs when the edited account has been saved.
        /// </summary>
        public event EventHandler EditingCompleted;

        /// <summary>
        /// Occurs when the changes of the edited account have been discarded.
        /// </summary>
        public event EventHandler EditingCanceled;

        /// <summary>
        /// Gets or sets a value indicating whether the editor may be used.
        /// </summary>
        public bool IsUserEditorEnabled
        {
            get { return this.isUserEditorEnabled; }
            set
            {
                if (this.isUserEditorEnabled == value)
                {
                    return;
                }

                this.isUserEditorEnabled = value;
                this.OnPropertyChanged("IsUserEditorEnabled");
                this.ReevaluateCommandsCanExecute();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the edited account is a new one (its user id may be entered).
        /// </summary>
        public bool IsCreateNewUserAccountRequest
        {
            get { return this.isCreateNewUserAccountRequest; }
            set
            {
                if (this.isCreateNewUserAccountRequest == value)
                {
                    return;
                }

                this.isCreateNewUserAccountRequest = value;
                this.OnPropertyChanged("IsCreateNewUserAccountRequest");
            }
        }

        /// <summary>
        /// Gets or sets the context that holds the user account shared with the user table.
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
        /// Gets or sets the edited user account, a copy of the context's one.
        /// </summary>
        public UserAccount UserAccount
        {
            get { return this.userAccount; }
            set
            {
                if (this.userAccount != null)
                {
                    this.userAccount.PropertyChanged -= this.OnEditedValueChanged;
                }

                this.userAccount = value;
                if (this.userAccount != null)
                {
                    this.userAccount.PropertyChanged += this.OnEditedValueChanged;
                }

                this.OnPropertyChanged("UserAccount");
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
        /// Gets or sets the new password; left empty an existing account keeps its password.
        /// </summary>
        public PasswordClass NewPassword
        {
            get { return this.newPassword; }
            set
            {
                this.SetPassword(ref this.newPassword, value);
                this.OnPropertyChanged("NewPassword");
            }
        }

        /// <summary>
        /// Gets or sets the repeated new password.
        /// </summary>
        public PasswordClass ConfirmPassword
        {
            get { return this.confirmPassword; }
            set
            {
                this.SetPassword(ref this.confirmPassword, value);
                this.OnPropertyChanged("ConfirmPassword");
            }
        }

        /// <summary>
        /// Gets the roles the logged-on user may give.
        /// </summary>
        public List<string> UserRoles
        {
            get { return this.userRoles; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the account may log on.
        /// </summary>
        public bool IsStatusActivated
        {
            get { return this.userAccount != null && this.userAccount.ActivationStatus == ActivationStatus.Activated; }
            set { this.userAccount.ActivationStatus = value ? ActivationStatus.Activated : ActivationStatus.Deactivated; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user may work in the DNA mode.
        /// </summary>
        public bool IsModeDnaSelected
        {
            get { return this.HasMode(RunMode.Dna); }
            set { this.SetMode(RunMode.Dna, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user may work in the RNA mode.
        /// </summary>
        public bool IsModeRnaSelected
        {
            get { return this.HasMode(RunMode.Rna); }
            set { this.SetMode(RunMode.Rna, value); }
        }

        /// <summary>
        /// Gets why the edited account may not be saved, or an empty text.
        /// </summary>
        public string ValidationMessage
        {
            get { return this.userAccount == null ? string.Empty : this.Check(); }
        }

        /// <summary>
        /// Gets the command that saves the edited account.
        /// </summary>
        public WelreviaCommand ApplyUserAccountChangesCommand
        {
            get { return this.applyUserAccountChangesCommand; }
        }

        /// <summary>
        /// Gets the command that discards the changes of the edited account.
        /// </summary>
        public WelreviaCommand DiscardUserAccountChangesCommand
        {
            get { return this.discardUserAccountChangesCommand; }
        }

        /// <summary>
        /// Initializes the editor with the context shared with the user table.
        /// </summary>
        /// <param name="context">The user account context.</param>
        public void Initialize(WelreviaContext<UserAccount> context)
        {
            this.UserAccountContext = context;
            this.RefreshEditorView();
        }

        /// <summary>
        /// Tells whether the edited account differs from the context's one (a new account always does).
        /// </summary>
        /// <returns>True when there is something to save.</returns>
        public bool IsUserAccountEdited()
        {
            if (this.userAccount == null)
            {
                return false;
            }

            return this.IsCreateNewUserAccountRequest
                || !this.userAccount.DeepEquals(this.userAccountContext.Data)
                || !string.IsNullOrEmpty(this.newPassword.Password)
                || !string.IsNullOrEmpty(this.confirmPassword.Password);
        }

        /// <summary>
        /// Tells whether the edited account may be saved.
        /// </summary>
        /// <returns>True when the account, its new password and the confirmation are valid.</returns>
        public bool IsUserAccountEditingValid()
        {
            return this.userAccount != null && this.Check().Length == 0;
        }

        /// <summary>
        /// Shows a fresh copy of the context's user account, without passwords.
        /// </summary>
        public void RefreshEditorView()
        {
            UserAccount data = this.userAccountContext == null ? null : this.userAccountContext.Data;
            this.UserAccount = data == null ? null : data.DeepClone();
            this.NewPassword = new PasswordClass();
            this.ConfirmPassword = new PasswordClass();

            UserAccount editor = this.UserManagerService.LoadUserAccountByName(this.ResolveService<ISessionController>().GetCurrentUserName());
            this.userRoles = editor == null ? new List<string>() : this.ResolveService<IUserRoleService>().GetUserRoleNamesEditableByUserRole(editor.UserRole);
            this.OnPropertyChanged("UserRoles");
            this.OnEditedValuesChanged();
        }

        /// <summary>
        /// Re-evaluates the commands of the editor.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            this.applyUserAccountChangesCommand.RaiseCanExecuteChanged();
            this.discardUserAccountChangesCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Disposes the view-model and releases any managed resources.
        /// </summary>
        protected override void OnDisposeManagedResources()
        {
            base.OnDisposeManagedResources();
            this.UserAccountContext = null;
            this.UserAccount = null;
        }

        private string Check()
        {
            string userId = this.userAccount.UserId;
            if (string.IsNullOrEmpty(userId))
            {
                return StringFormatter.Format(Messages.UserEditor_EmptyUserId, Labels.UserEditor_lblUserId);
            }

            if (!Regex.IsMatch(userId, @"^\w+$"))
            {
                return StringFormatter.Format(Messages.UserEditor_InvalidUserId, Labels.UserEditor_lblUserId);
            }

            if (this.IsCreateNewUserAccountRequest && this.UserManagerService.LoadUserAccountByName(userId) != null)
            {
                return Messages.UserEditor_UserIdAlreadyInUse;
            }

            if (this.userAccount.Modes.Count == 0)
            {
                return Messages.UserEditor_InvalidRunModeSelection;
            }

            foreach (Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult result in this.userAccount.Validate())
            {
                return result.Message;
            }

            string passwordMessage = this.UserManagerService.ValidateNewPasswordForUserAccount(this.userAccount, this.newPassword, true);
            if (passwordMessage.Length > 0)
            {
                return passwordMessage;
            }

            if (!string.IsNullOrEmpty(this.newPassword.Password))
            {
                if (string.IsNullOrEmpty(this.confirmPassword.Password))
                {
                    return StringFormatter.Format(Messages.UserEditor_EmptyConfirmPwd, Labels.UserEditor_lblConfirmPassword);
                }

                if (this.confirmPassword.Password != this.newPassword.Password)
                {
                    return StringFormatter.Format(Messages.UserEditor_InvalidConfirmPwd, Labels.UserEditor_lblConfirmPassword);
                }
            }

            return string.Empty;
        }

        private bool HasMode(RunMode mode)
        {
            return this.userAccount != null && this.userAccount.Modes.Contains(mode);
        }

        private void SetMode(RunMode mode, bool selected)
        {
            if (selected == this.HasMode(mode))
            {
                return;
            }

            if (selected)
            {
                this.userAccount.Modes.Add(mode);
            }
            else
            {
                this.userAccount.Modes.Remove(mode);
            }

            this.OnEditedValueChanged(this, null);
        }

        private void SetPassword(ref PasswordClass field, PasswordClass value)
        {
            if (field != null)
            {
                field.PropertyChanged -= this.OnEditedValueChanged;
            }

            field = value;
            if (field != null)
            {
                field.PropertyChanged += this.OnEditedValueChanged;
            }
        }

        private void OnUserAccountContextPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.RefreshEditorView();
        }

        private void OnEditedValueChanged(object sender, PropertyChangedEventArgs e)
        {
            this.OnEditedValuesChanged();
            EventHandler handler = this.EditingStarted;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void OnEditedValuesChanged()
        {
            this.OnPropertyChanged("IsStatusActivated");
            this.OnPropertyChanged("IsModeDnaSelected");
            this.OnPropertyChanged("IsModeRnaSelected");
            this.OnPropertyChanged("ValidationMessage");
            this.ReevaluateCommandsCanExecute();
        }

        private bool OnApplyUserAccountChangesCommandCanExecute(EmptyCommandArgument parameter)
        {
            return this.IsUserEditorEnabled && this.IsUserAccountEdited() && this.IsUserAccountEditingValid();
        }

        private bool OnDiscardUserAccountChangesCommandCanExecute(EmptyCommandArgument parameter)
        {
            return this.IsUserEditorEnabled && this.IsUserAccountEdited();
        }

        private void OnApplyUserAccountChangesCommand(EmptyCommandArgument parameter)
        {
            bool isNewUserAccount = this.IsCreateNewUserAccountRequest;
            try
            {
                if (string.IsNullOrEmpty(this.newPassword.Password))
                {
                    this.UserManagerService.SaveUser(this.userAccount);
                }
                else
                {
                    this.UserManagerService.UpdateUserAccountIfValidNewPassword(this.userAccount, this.newPassword);
                }
            }
            catch (WelreviaException exception)
            {
                this.GetLogger().Log(LogCategory.Exception, exception);
                this.ShowError(Messages.UserEditor_UserAccountNotSaved);
                return;
            }

            this.GetLogger().Log(LogLevel.Information, LogCategory.User, isNewUserAccount ? LogMessages.UserEditor_UserAccountCreationSuccess : LogMessages.UserEditor_UserAccountUpdateSuccess);
            this.IsCreateNewUserAccountRequest = false;
            EventHandler handler = this.EditingCompleted;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void OnDiscardUserAccountChangesCommand(EmptyCommandArgument parameter)
        {
            this.RefreshEditorView();
            EventHandler handler = this.EditingCanceled;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void ShowError(string message)
        {
            this.Resolve<IErrorDialog>().ShowDialog(message);
        }
    }
}

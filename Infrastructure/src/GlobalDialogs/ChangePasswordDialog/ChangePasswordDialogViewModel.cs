namespace Welrevia.Infrastructure.GlobalDialogs.ChangePasswordDialog
{
    using System.Windows;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.GlobalDialogs;
    using Welrevia.Infrastructure.Resources;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.Utility;

    /// <summary>
    /// Changes the password of a user: the old password must be his, the new one entered twice and valid.
    /// </summary>
    public class ChangePasswordDialogViewModel : ModalDialogViewModelBase, IChangePasswordDialog
    {
        #region Fields

        private string userName;
        private string message;
        private string errorMessage;
        private PasswordClass oldPassword = new PasswordClass();
        private PasswordClass newPassword = new PasswordClass();
        private PasswordClass confirmedPassword = new PasswordClass();

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangePasswordDialogViewModel"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="container">The dependency injection container.</param>
        public ChangePasswordDialogViewModel(IChangePasswordDialogView view, IUnityContainer container)
            : base(container)
        {
            view.ViewModel = this;
            this.View = view;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the password that has been saved, or null.
        /// </summary>
        public PasswordClass ChangedPassword { get; private set; }

        /// <summary>
        /// Gets the user whose password is changed.
        /// </summary>
        public string UserName
        {
            get { return this.userName; }
            private set
            {
                this.userName = value;
                this.OnPropertyChanged("UserName");
            }
        }

        /// <summary>
        /// Gets the message shown above the input (the password has expired).
        /// </summary>
        public string Message
        {
            get { return this.message; }
            private set
            {
                this.message = value;
                this.OnPropertyChanged("Message");
            }
        }

        /// <summary>
        /// Gets the reason the last input was refused.
        /// </summary>
        public string ErrorMessage
        {
            get { return this.errorMessage; }
            private set
            {
                this.errorMessage = value;
                this.OnPropertyChanged("ErrorMessage");
            }
        }

        /// <summary>
        /// Gets or sets the old password.
        /// </summary>
        public PasswordClass OldPassword
        {
            get { return this.oldPassword; }
            set
            {
                this.oldPassword = value;
                this.OnPropertyChanged("OldPassword");
            }
        }

        /// <summary>
        /// Gets or sets the new password.
        /// </summary>
        public PasswordClass NewPassword
        {
            get { return this.newPassword; }
            set
            {
                this.newPassword = value;
                this.OnPropertyChanged("NewPassword");
            }
        }

        /// <summary>
        /// Gets or sets the new password entered a second time.
        /// </summary>
        public PasswordClass ConfirmedPassword
        {
            get { return this.confirmedPassword; }
            set
            {
                this.confirmedPassword = value;
                this.OnPropertyChanged("ConfirmedPassword");
            }
        }

        #endregion Properties

        #region IChangePasswordDialog Members

        /// <summary>
        /// Shows the dialog for the user.
        /// </summary>
        /// <param name="userName">The user whose password is changed.</param>
        /// <param name="passwordExpired">True if the password has expired.</param>
        /// <returns><see cref="MessageBoxResult.OK"/> when the password has been changed.</returns>
        public MessageBoxResult ShowDialog(string userName, bool passwordExpired)
        {
            this.UserName = userName;
            this.Message = passwordExpired ? Messages.ChangePasswordDialog_PasswordExpired_msg : string.Empty;
            this.ErrorMessage = string.Empty;
            this.ChangedPassword = null;
            this.OldPassword = new PasswordClass();
            this.NewPassword = new PasswordClass();
            this.ConfirmedPassword = new PasswordClass();
            return this.ShowView();
        }

        /// <summary>
        /// Checks the input and shows the first error in <see cref="ErrorMessage"/>.
        /// </summary>
        /// <param name="oldPassword">The old password.</param>
        /// <param name="newPassword">The new password.</param>
        /// <param name="confirmedPassword">The new password entered a second time.</param>
        public void ValidatePasswordInputs(PasswordClass oldPassword, PasswordClass newPassword, PasswordClass confirmedPassword)
        {
            IUserManagerService userManager = this.ResolveService<IUserManagerService>();
            if (!userManager.AuthenticateUser(this.UserName, oldPassword))
            {
                this.ErrorMessage = Messages.ChangePasswordDialog_OldPasswordError_msg;
            }
            else if (newPassword == null || confirmedPassword == null || newPassword.Password != confirmedPassword.Password)
            {
                this.ErrorMessage = Messages.ChangePasswordDialog_ConfirmPasswordError_msg;
            }
            else
            {
                this.ErrorMessage = userManager.ValidateNewPasswordForUserAccount(userManager.LoadUserAccountByName(this.UserName), newPassword, false);
            }
        }

        /// <summary>
        /// Checks the input and, when it is valid, saves the new password and closes the dialog.
        /// </summary>
        /// <param name="oldPassword">The old password.</param>
        /// <param name="newPassword">The new password.</param>
        /// <param name="confirmedPassword">The new password entered a second time.</param>
        public void ValidatePasswordInputsAndSave(PasswordClass oldPassword, PasswordClass newPassword, PasswordClass confirmedPassword)
        {
            this.ValidatePasswordInputs(oldPassword, newPassword, confirmedPassword);
            if (!string.IsNullOrEmpty(this.ErrorMessage))
            {
                return;
            }

            IUserManagerService userManager = this.ResolveService<IUserManagerService>();
            this.ErrorMessage = userManager.UpdateUserAccountIfValidNewPassword(userManager.LoadUserAccountByName(this.UserName), newPassword);
            if (string.IsNullOrEmpty(this.ErrorMessage))
            {
                this.ChangedPassword = newPassword;
                this.Message = Messages.ChangePasswordDialog_PasswordChange_msg;
                this.CloseView(MessageBoxResult.OK);
            }
        }

        #endregion IChangePasswordDialog Members

        #region Command Handlers

        /// <summary>
        /// Saves the new password when the input is valid.
        /// </summary>
        /// <param name="empty">Not used.</param>
        protected override void OnOkayCommand(EmptyCommandArgument empty)
        {
            this.ValidatePasswordInputsAndSave(this.OldPassword, this.NewPassword, this.ConfirmedPassword);
        }

        #endregion Command Handlers
    }
}

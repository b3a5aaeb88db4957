namespace Welrevia.Infrastructure.GlobalDialogs.LockDialog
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
    /// Locks the application until the user of the session enters his password again.
    /// </summary>
    public class LockDialogViewModel : ModalDialogViewModelBase, ILockDialog
    {
        #region Fields

        private string userName;
        private PasswordClass password = new PasswordClass();
        private string errorMessage;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LockDialogViewModel"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="container">The dependency injection container.</param>
        public LockDialogViewModel(ILockDialogView view, IUnityContainer container)
            : base(container)
        {
            view.ViewModel = this;
            this.View = view;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the user of the session.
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
        /// Gets or sets the password.
        /// </summary>
        public PasswordClass Password
        {
            get { return this.password; }
            set
            {
                this.password = value;
                this.OnPropertyChanged("Password");
            }
        }

        /// <summary>
        /// Gets the reason the last unlock was refused.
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

        #endregion Properties

        #region ILockDialog Members

        /// <summary>
        /// Locks the application until the user of the session has entered his password.
        /// </summary>
        /// <returns><see cref="MessageBoxResult.OK"/> when the application has been unlocked.</returns>
        public MessageBoxResult ShowDialog()
        {
            this.UserName = this.ResolveService<ISessionController>().GetCurrentUserName();
            this.Password = new PasswordClass();
            this.ErrorMessage = string.Empty;
            return this.ShowView();
        }

        #endregion ILockDialog Members

        #region Command Handlers

        /// <summary>
        /// Unlocks the application when the password is the session user's.
        /// </summary>
        /// <param name="empty">Not used.</param>
        protected override void OnOkayCommand(EmptyCommandArgument empty)
        {
            AuthenticationReturnResult result = this.ResolveService<ISessionController>().CheckAuthentication(this.UserName, this.Password);
            if (result != null && result.Result == AuthenticationResult.AuthenticationSuccessful)
            {
                base.OnOkayCommand(empty);
            }
            else
            {
                this.ErrorMessage = result == null || string.IsNullOrEmpty(result.ErrorMessage) ? Messages.AuthenticationDialog_UnknownError : result.ErrorMessage;
                this.Password = new PasswordClass();
            }
        }

        /// <summary>
        /// The lock cannot be cancelled.
        /// </summary>
        /// <param name="empty">Not used.</param>
        /// <returns>Always false.</returns>
        protected override bool OnCancelCommandCanExecute(EmptyCommandArgument empty)
        {
            return false;
        }

        #endregion Command Handlers
    }
}

namespace Welrevia.Infrastructure.GlobalDialogs.AuthenticationDialog
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Input;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.GlobalDialogs;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.Infrastructure.Resources;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Utility;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Logging;

    /// <summary>
    /// The log-in dialog: starts a session for the user, or hands the running session over to him.
    /// </summary>
    public class AuthenticationDialogViewModel : ModalDialogViewModelBase, IAuthenticationDialog
    {
        #region Fields

        private AuthenticationDialogContext context;
        private string userName;
        private PasswordClass password = new PasswordClass();
        private List<RunMode> runModes = new List<RunMode>();
        private RunMode selectedRunMode;
        private string errorMessage;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthenticationDialogViewModel"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="container">The dependency injection container.</param>
        public AuthenticationDialogViewModel(IAuthenticationDialogView view, IUnityContainer container)
            : base(container)
        {
            view.ViewModel = this;
            this.View = view;
            this.ValidateInputCommand = new WelreviaCommand(this, this.OnValidateInputCommand, this.OnValidateInputCommandCanExecute);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the command that checks the input and logs the user in.
        /// </summary>
        public ICommand ValidateInputCommand { get; private set; }

        /// <summary>
        /// Gets or sets the user name.
        /// </summary>
        public string UserName
        {
            get { return this.userName; }
            set
            {
                if (value != this.userName)
                {
                    this.userName = value;
                    this.OnPropertyChanged("UserName");
                    this.RunModes = string.IsNullOrEmpty(value) ? new List<RunMode>() : this.GetModesForUserName(value);
                    ((WelreviaCommand)this.ValidateInputCommand).RaiseCanExecuteChanged();
                }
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
        /// Gets the run modes the user may start a session in.
        /// </summary>
        public List<RunMode> RunModes
        {
            get { return this.runModes; }
            private set
            {
                this.runModes = value ?? new List<RunMode>();
                this.OnPropertyChanged("RunModes");
                if (this.runModes.Count > 0 && !this.runModes.Contains(this.SelectedRunMode))
                {
                    this.SelectedRunMode = this.runModes[0];
                }
            }
        }

        /// <summary>
        /// Gets or sets the run mode of the session to start.
        /// </summary>
        public RunMode SelectedRunMode
        {
            get { return this.selectedRunMode; }
            set
            {
                this.selectedRunMode = value;
                this.OnPropertyChanged("SelectedRunMode");
            }
        }

        /// <summary>
        /// Gets the reason the last log-in was refused.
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

        #region IAuthenticationDialog Members

        /// <summary>
        /// Shows the dialog to start a session.
        /// </summary>
        /// <returns><see cref="MessageBoxResult.OK"/> when the user has logged in.</returns>
        public MessageBoxResult ShowDialog()
        {
            return this.ShowDialog(new AuthenticationDialogContext(string.Empty, false));
        }

        /// <summary>
        /// Shows the dialog for the context.
        /// </summary>
        /// <param name="dialogContext">What the dialog is shown for.</param>
        /// <returns><see cref="MessageBoxResult.OK"/> when the user has logged in.</returns>
        public MessageBoxResult ShowDialog(AuthenticationDialogContext dialogContext)
        {
            if (dialogContext == null)
            {
                throw new WelreviaArgumentException(Messages.AuthenticationDialog_InvalidContext);
            }

            this.context = dialogContext;
            this.Password = new PasswordClass();
            this.ErrorMessage = string.Empty;
            this.UserName = dialogContext.UserName;
            return this.ShowView();
        }

        #endregion IAuthenticationDialog Members

        #region Command Handlers

        /// <summary>
        /// Gets the run modes of the user; none while his account cannot be read (the log-in then shows why).
        /// </summary>
        private List<RunMode> GetModesForUserName(string name)
        {
            try
            {
                return this.ResolveService<ISessionController>().GetModesForUserName(name);
            }
            catch (WelreviaException)
            {
                return new List<RunMode>();
            }
        }

        private bool OnValidateInputCommandCanExecute(EmptyCommandArgument empty)
        {
            return !string.IsNullOrEmpty(this.UserName);
        }

        private void OnValidateInputCommand(EmptyCommandArgument empty)
        {
            AuthenticationReturnResult result;
            try
            {
                result = this.Authenticate(this.Password);
                if (result != null && result.Result == AuthenticationResult.PasswordExpired)
                {
                    result = this.ChangeExpiredPassword(result);
                }
            }
            catch (WelreviaException exception)
            {
                this.GetLogger().Log(LogCategory.Exception, exception);
                this.Resolve<IErrorDialog>().ShowDialog(exception.Message, true);
                return;
            }

            if (result != null && result.Result == AuthenticationResult.AuthenticationSuccessful)
            {
                this.CloseView(MessageBoxResult.OK);
            }
            else
            {
                this.ErrorMessage = result == null || string.IsNullOrEmpty(result.ErrorMessage) ? Messages.AuthenticationDialog_UnknownError : result.ErrorMessage;
                this.Password = new PasswordClass();
            }
        }

        /// <summary>
        /// Starts the session, or hands the running one over, with the password.
        /// </summary>
        private AuthenticationReturnResult Authenticate(PasswordClass passwordToCheck)
        {
            ISessionController sessionController = this.ResolveService<ISessionController>();
            return this.context != null && this.context.ChangeCurrentUser
                ? sessionController.ChangeCurrentUser(this.UserName, passwordToCheck)
                : sessionController.StartNewSession(this.UserName, passwordToCheck, this.SelectedRunMode);
        }

        /// <summary>
        /// Lets the user change his expired password, then authenticates him with the new one.
        /// </summary>
        private AuthenticationReturnResult ChangeExpiredPassword(AuthenticationReturnResult expired)
        {
            IChangePasswordDialog changePasswordDialog = this.Resolve<IChangePasswordDialog>();
            return changePasswordDialog.ShowDialog(this.UserName, true) == MessageBoxResult.OK
                ? this.Authenticate(changePasswordDialog.ChangedPassword)
                : expired;
        }

        #endregion Command Handlers
    }
}

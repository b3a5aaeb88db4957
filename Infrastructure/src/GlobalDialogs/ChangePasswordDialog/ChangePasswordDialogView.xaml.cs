namespace Welrevia.Infrastructure.GlobalDialogs.ChangePasswordDialog
{
    using System.Windows;
    using Welrevia.Infrastructure.BaseClasses;

    /// <summary>
    /// The view of the changepassword dialog.
    /// </summary>
    public partial class ChangePasswordDialogView : WelreviaViewBase, IChangePasswordDialogView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChangePasswordDialogView"/> class.
        /// </summary>
        public ChangePasswordDialogView()
        {
            this.BeforeInitialize();
            this.InitializeComponent();
            this.AfterInitialize();
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ChangePasswordDialogViewModel viewModel = (ChangePasswordDialogViewModel)this.DataContext;
            viewModel.OldPassword.Password = this.OldPasswordBox.Password;
            viewModel.NewPassword.Password = this.NewPasswordBox.Password;
            viewModel.ConfirmedPassword.Password = this.ConfirmedPasswordBox.Password;
        }
    }
}

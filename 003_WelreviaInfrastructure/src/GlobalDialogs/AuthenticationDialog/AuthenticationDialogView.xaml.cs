namespace Welrevia.Infrastructure.GlobalDialogs.AuthenticationDialog
{
    using System.Windows;
    using Welrevia.Infrastructure.BaseClasses;

    /// <summary>
    /// The view of the authentication dialog.
    /// </summary>
    public partial class AuthenticationDialogView : WelreviaViewBase, IAuthenticationDialogView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AuthenticationDialogView"/> class.
        /// </summary>
        public AuthenticationDialogView()
        {
            this.BeforeInitialize();
            this.InitializeComponent();
            this.AfterInitialize();
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((AuthenticationDialogViewModel)this.DataContext).Password.Password = this.PasswordBox.Password;
        }
    }
}

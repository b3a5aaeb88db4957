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

            // a refused password is replaced by an empty one: the box shows what the view model holds
            this.WhenViewModelPropertyChanges("Password", viewModel => ShowPassword(this.PasswordBox, ((AuthenticationDialogViewModel)viewModel).Password.Password));
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((AuthenticationDialogViewModel)this.DataContext).Password.Password = this.PasswordBox.Password;
        }
    }
}

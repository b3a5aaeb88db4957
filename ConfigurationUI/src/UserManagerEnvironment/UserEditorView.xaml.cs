namespace Welrevia.ConfigurationUI.UserManagerEnvironment
{
    using System.Windows;
    using Welrevia.Infrastructure.BaseClasses;

    /// <summary>
    /// View used to edit a user account.
    /// </summary>
    public partial class UserEditorView : WelreviaViewBase, IUserEditorView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserEditorView" /> class.
        /// </summary>
        public UserEditorView()
        {
            BeforeInitialize();
            this.InitializeComponent();
            AfterInitialize();

            // another account comes with new, empty passwords: the password boxes are emptied
            this.WhenViewModelPropertyChanges("NewPassword", viewModel => this.ClearPasswords());
        }

        private void ClearPasswords()
        {
            if (this.NewPasswordBox.Password.Length + this.ConfirmPasswordBox.Password.Length > 0)
            {
                this.NewPasswordBox.Clear();
                this.ConfirmPasswordBox.Clear();
            }
        }

        /// <summary>
        /// Hands the entered passwords, which a password box does not bind, to the view model.
        /// </summary>
        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            IUserEditorViewModel viewModel = (IUserEditorViewModel)this.DataContext;
            viewModel.NewPassword.Password = this.NewPasswordBox.Password;
            viewModel.ConfirmPassword.Password = this.ConfirmPasswordBox.Password;
        }
    }
}

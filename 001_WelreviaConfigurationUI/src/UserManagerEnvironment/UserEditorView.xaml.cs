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

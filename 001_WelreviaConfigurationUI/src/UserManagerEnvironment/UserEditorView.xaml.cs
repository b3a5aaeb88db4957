namespace Welrevia.ConfigurationUI.UserManagerEnvironment
{
    using System.ComponentModel;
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
            this.DataContextChanged += this.OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue is INotifyPropertyChanged)
            {
                ((INotifyPropertyChanged)e.OldValue).PropertyChanged -= this.OnViewModelPropertyChanged;
            }

            if (e.NewValue is INotifyPropertyChanged)
            {
                ((INotifyPropertyChanged)e.NewValue).PropertyChanged += this.OnViewModelPropertyChanged;
            }
        }

        /// <summary>
        /// Empties the password boxes when the view model shows another account (with new, empty passwords).
        /// </summary>
        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "NewPassword" && this.NewPasswordBox.Password.Length + this.ConfirmPasswordBox.Password.Length > 0)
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

namespace Welrevia.Infrastructure.GlobalDialogs.LockDialog
{
    using System.ComponentModel;
    using System.Windows;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.ObjectModel.Models.UserData;

    /// <summary>
    /// The view of the lock dialog.
    /// </summary>
    public partial class LockDialogView : WelreviaViewBase, ILockDialogView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LockDialogView"/> class.
        /// </summary>
        public LockDialogView()
        {
            this.BeforeInitialize();
            this.InitializeComponent();
            this.AfterInitialize();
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
        /// Shows the password the view model holds (an empty one after a refusal) in the password box, which does not bind.
        /// </summary>
        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PasswordClass password = ((LockDialogViewModel)sender).Password;
            if (e.PropertyName == "Password" && this.PasswordBox.Password != (password.Password ?? string.Empty))
            {
                this.PasswordBox.Password = password.Password ?? string.Empty;
            }
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((LockDialogViewModel)this.DataContext).Password.Password = this.PasswordBox.Password;
        }
    }
}

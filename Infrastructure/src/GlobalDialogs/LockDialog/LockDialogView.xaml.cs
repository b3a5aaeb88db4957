namespace Welrevia.Infrastructure.GlobalDialogs.LockDialog
{
    using System.Windows;
    using Welrevia.Infrastructure.BaseClasses;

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

            // a refused password is replaced by an empty one: the box shows what the view model holds
            this.WhenViewModelPropertyChanges("Password", viewModel => ShowPassword(this.PasswordBox, ((LockDialogViewModel)viewModel).Password.Password));
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((LockDialogViewModel)this.DataContext).Password.Password = this.PasswordBox.Password;
        }
    }
}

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
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((LockDialogViewModel)this.DataContext).Password.Password = this.PasswordBox.Password;
        }
    }
}

namespace Welrevia.Infrastructure.GlobalDialogs.ConfirmationDialog
{
    using System.Windows;
    using Welrevia.Infrastructure.BaseClasses;

    /// <summary>
    /// The view of the confirmation dialog.
    /// </summary>
    public partial class ConfirmationDialogView : WelreviaViewBase, IConfirmationDialogView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfirmationDialogView"/> class.
        /// </summary>
        public ConfirmationDialogView()
        {
            this.BeforeInitialize();
            this.InitializeComponent();
            this.AfterInitialize();
        }
    }
}

namespace Welrevia.Infrastructure.GlobalDialogs.LoadDialog
{
    using System.Windows;
    using Welrevia.Infrastructure.BaseClasses;

    /// <summary>
    /// The view of the load dialog.
    /// </summary>
    public partial class LoadDialogView : WelreviaViewBase, ILoadDialogView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LoadDialogView"/> class.
        /// </summary>
        public LoadDialogView()
        {
            this.BeforeInitialize();
            this.InitializeComponent();
            this.AfterInitialize();
        }
    }
}

namespace Welrevia.Infrastructure.GlobalDialogs.SaveAsDialog
{
    using System.Windows;
    using Welrevia.Infrastructure.BaseClasses;

    /// <summary>
    /// The view of the saveas dialog.
    /// </summary>
    public partial class SaveAsDialogView : WelreviaViewBase, ISaveAsDialogView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SaveAsDialogView"/> class.
        /// </summary>
        public SaveAsDialogView()
        {
            this.BeforeInitialize();
            this.InitializeComponent();
            this.AfterInitialize();
        }
    }
}

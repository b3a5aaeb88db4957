namespace Welrevia.InstrumentUI.TroubleshootingFolder
{
    using Welrevia.Infrastructure.BaseClasses;

    /// <summary>
    /// The view of the troubleshooting folder dialog.
    /// </summary>
    public partial class TroubleshootingFolderView : WelreviaViewBase, ITroubleshootingFolderView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TroubleshootingFolderView"/> class.
        /// </summary>
        public TroubleshootingFolderView()
        {
            this.BeforeInitialize();
            this.InitializeComponent();
            this.AfterInitialize();
        }
    }
}

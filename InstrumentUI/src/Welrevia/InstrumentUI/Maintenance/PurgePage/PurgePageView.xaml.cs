namespace Welrevia.InstrumentUI.Maintenance.PurgePage
{
    using Welrevia.InstrumentUI.Common;

    /// <summary>
    /// The view of the purge page.
    /// </summary>
    public partial class PurgePageView : WorkflowPageViewBase, IPurgePageView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PurgePageView"/> class.
        /// </summary>
        public PurgePageView()
        {
            this.BeforeInitialize();
            this.InitializeComponent();
            this.AfterInitialize();
        }

        /// <summary>
        /// Scrolls to the last step.
        /// </summary>
        protected override void ScrollToEnd()
        {
            this.ScrollViewer.ScrollToEnd();
        }
    }
}

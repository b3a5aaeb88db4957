namespace Welrevia.InstrumentUI.SystemCheck.LeakageTestPage
{
    using Welrevia.InstrumentUI.Common;

    /// <summary>
    /// The view of the leakage test page.
    /// </summary>
    public partial class LeakageTestPageView : WorkflowPageViewBase, ILeakageTestPageView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LeakageTestPageView"/> class.
        /// </summary>
        public LeakageTestPageView()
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

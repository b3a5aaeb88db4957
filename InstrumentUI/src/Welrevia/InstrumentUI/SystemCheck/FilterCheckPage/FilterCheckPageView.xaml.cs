namespace Welrevia.InstrumentUI.SystemCheck.FilterCheckPage
{
    using Welrevia.InstrumentUI.Common;

    /// <summary>
    /// The view of the filter check page.
    /// </summary>
    public partial class FilterCheckPageView : WorkflowPageViewBase, IFilterCheckPageView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FilterCheckPageView"/> class.
        /// </summary>
        public FilterCheckPageView()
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

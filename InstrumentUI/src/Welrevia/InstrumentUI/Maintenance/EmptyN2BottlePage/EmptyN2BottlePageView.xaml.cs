/*
 * Code-behind for a maintenance workflow page view that checks its component license, builds its
 * XAML content between the base class's before and after hooks, and scrolls its ScrollViewer to
 * the end when asked.
 */
using System.ComponentModel;
using Welrevia.InstrumentUI.Common;
using Welrevia.InstrumentUI.Licensing;

namespace Welrevia.InstrumentUI.Maintenance.EmptyN2BottlePage
{
    /// <summary>
    /// EmptyN2BottlePageView.
    /// </summary>
    [System.ComponentModel.LicenseProvider(typeof(ComponentLicenseProvider))]
    public partial class EmptyN2BottlePageView : WorkflowPageViewBase, IEmptyN2BottlePageView
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public EmptyN2BottlePageView()
        {
            // LicenseManager.Validate throws if no valid license is granted, so construction stops
            // before any initialization runs.
            LicenseManager.Validate(typeof(EmptyN2BottlePageView));

            // Keep this order: the base hook runs before the XAML content is built, and
            // AfterInitialize runs only once it exists.
            BeforeInitialize();
            InitializeComponent();
            AfterInitialize();
        }

        /// <summary>
        /// Scroll to end.
        /// </summary>
        protected override void ScrollToEnd()
        {
            ScrollViewer.ScrollToEnd();
        }
    }
}

using System.Windows.Controls;
using Welrevia.InstrumentUI.Common;
using System.Diagnostics.CodeAnalysis;


namespace Welrevia.InstrumentUI.SystemCheck.DetectorTestPage
{
    /// <summary>
    /// View for DetectorTestPage
    /// </summary>
    public partial class DetectorTestPageView : WorkflowPageViewBase, IDetectorTestPageView
    {
		public DetectorTestPageView()
        {
            // The base hooks run before and after InitializeComponent builds the XAML elements.
            BeforeInitialize();

            InitializeComponent();

            AfterInitialize();
        }

        /// <summary>
        /// Scrolls to the end of the ListBox.
        /// </summary>
        protected override void ScrollToEnd()
        {
            // scrollViewer_line exists only once InitializeComponent has run.
            scrollViewer_line.ScrollToEnd();	
        }
    }
}

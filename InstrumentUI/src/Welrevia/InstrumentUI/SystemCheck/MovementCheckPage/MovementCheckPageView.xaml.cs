/*
 * Code-behind for a workflow page view that wraps InitializeComponent in the base class's hooks
 * and supplies the page's scroll-to-end behaviour.
 */
using System.Windows.Controls;
using Welrevia.InstrumentUI.Common;

namespace Welrevia.InstrumentUI.SystemCheck.MovementCheckPage
{
    public partial class MovementCheckPageView : WorkflowPageViewBase, IMovementCheckPageView
    {
        public MovementCheckPageView()
        {
            BeforeInitialize();
            InitializeComponent();
            AfterInitialize();
        }

        /// <summary>
        /// Implements the base class's hook by moving the ScrollViewer member to its bottom.
        /// </summary>
        protected override void ScrollToEnd()
        {
            ScrollViewer.ScrollToEnd();
        }
    }
}

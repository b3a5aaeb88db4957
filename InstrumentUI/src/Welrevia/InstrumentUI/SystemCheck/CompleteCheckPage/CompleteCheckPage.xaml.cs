/*
 * Code-behind for a view whose constructor runs the base class's BeforeInitialize and
 * AfterInitialize hooks around the generated InitializeComponent.
 */
using Welrevia.Infrastructure.BaseClasses;

namespace Welrevia.InstrumentUI.SystemCheck.CompleteCheckPage
{
    public partial class CompleteCheckPageView : WelreviaViewBase, ICompleteCheckPageView
    {
        public CompleteCheckPageView()
        {
            BeforeInitialize();
            InitializeComponent();
            AfterInitialize();
        }
    }
}

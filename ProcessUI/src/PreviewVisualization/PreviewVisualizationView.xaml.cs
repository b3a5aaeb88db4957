/*
 * Code-behind for the preview visualization view, whose constructor places XAML loading between
 * the BeforeInitialize and AfterInitialize calls.
 */
using Welrevia.Infrastructure.BaseClasses;

namespace Welrevia.ProcessUI.PreviewVisualization
{
    /// <summary>
    /// Interaction logic for PreviewVisualizationView.xaml
    /// </summary>
    public partial class PreviewVisualizationView : WelreviaViewBase, IPreviewVisualizationView
    {
        public PreviewVisualizationView()
        {
            BeforeInitialize();
            InitializeComponent();
            AfterInitialize();
        }
    }
}

/*
 * Code-behind for the sample row selector view; its constructor runs BeforeInitialize, loads the
 * XAML content, then runs AfterInitialize, in that order.
 */
using Welrevia.Infrastructure.BaseClasses;
using System.Windows.Controls;

namespace Welrevia.ProcessUI.PlateDefinition
{
    /// <summary>
    /// Interaction logic for SampleRowSelectorView.xaml
    /// </summary>
    public partial class SampleRowSelectorView : WelreviaViewBase, ISampleRowSelectorView
    {
        public SampleRowSelectorView()
        {
            BeforeInitialize();
            InitializeComponent();
            AfterInitialize();
        }
    }
}

/*
 * Code-behind for the detector test view; its constructor calls BeforeInitialize, loads the XAML
 * through InitializeComponent, then calls AfterInitialize.
 */
using Welrevia.Infrastructure.BaseClasses;

namespace Welrevia.ProcessUI.OrderDefinition
{
    /// <summary>
    /// Interaction logic for DetectorTestView.xaml
    /// </summary>
    public partial class DetectorTestView : WelreviaViewBase, IDetectorTestView
    {
        public DetectorTestView()
        {
            BeforeInitialize();
            InitializeComponent();
            AfterInitialize();
        }  
    }
}

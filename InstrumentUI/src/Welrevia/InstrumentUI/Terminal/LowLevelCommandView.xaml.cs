/*
 * Code-behind for the low-level command view: it only loads its markup through InitializeComponent
 * and adds no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;
using Welrevia.InstrumentUI.Resources;

namespace Welrevia.InstrumentUI.Terminal {
    /// <summary>
    /// Interaction logic for LowLevelCommandView.xaml
    /// </summary>
    public partial class LowLevelCommandView : ILowLevelCommandView {
        public LowLevelCommandView() {
            InitializeComponent();
        }
    }
}

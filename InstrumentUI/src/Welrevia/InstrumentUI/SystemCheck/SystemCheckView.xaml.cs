/*
 * Builds the system check view, running BeforeInitialize and AfterInitialize around
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Welrevia.InstrumentUI.SystemCheck
{
    public partial class SystemCheckView : ISystemCheckView
    {
        public SystemCheckView()
        {
            BeforeInitialize();
            InitializeComponent();
            AfterInitialize();
        }
    }
}

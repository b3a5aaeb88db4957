#region Using Directives


using System.Windows;
using System.Windows.Controls;

using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Interfaces;

using Welrevia.InstrumentUI.Resources;
using Welrevia.Infrastructure.Interfaces.Instrument;

#endregion

namespace Welrevia.InstrumentUI.Terminal
{
    /// <summary>
    /// Interaction logic for ActionCommand.xaml
    /// </summary>
    public partial class ActionCommandView : WelreviaViewBase, IActionCommandView
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionCommandView"/> class.
        /// </summary>
        public ActionCommandView()
        {
            // InitializeComponent loads the XAML markup and builds the visual tree; without it the
            // view renders empty and named elements stay null.
            InitializeComponent();
        }

        #endregion
    }
}

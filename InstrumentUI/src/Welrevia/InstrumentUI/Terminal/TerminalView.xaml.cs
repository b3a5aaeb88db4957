namespace Welrevia.InstrumentUI.Terminal
{
    using Welrevia.Infrastructure.BaseClasses;

    /// <summary>
    /// The view of the terminal tab.
    /// </summary>
    public partial class TerminalView : WelreviaViewBase, ITerminalView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TerminalView"/> class.
        /// </summary>
        public TerminalView()
        {
            this.BeforeInitialize();
            this.InitializeComponent();
            this.AfterInitialize();
        }
    }
}

namespace Welrevia.InstrumentUI.Terminal
{
    using Welrevia.Infrastructure.BaseClasses;

    /// <summary>
    /// The view of the direct (free text) commands of the terminal.
    /// </summary>
    public partial class FreeTextCommandView : WelreviaViewBase, IFreeTextCommandView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FreeTextCommandView"/> class.
        /// </summary>
        public FreeTextCommandView()
        {
            this.BeforeInitialize();
            this.InitializeComponent();
            this.AfterInitialize();
        }
    }
}

namespace Welrevia.InstrumentUI.Terminal
{
    using Welrevia.Infrastructure.BaseClasses;

    /// <summary>
    /// The view of the action editor.
    /// </summary>
    public partial class ActionView : WelreviaViewBase, IActionView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ActionView"/> class.
        /// </summary>
        public ActionView()
        {
            this.BeforeInitialize();
            this.InitializeComponent();
            this.AfterInitialize();
        }
    }
}

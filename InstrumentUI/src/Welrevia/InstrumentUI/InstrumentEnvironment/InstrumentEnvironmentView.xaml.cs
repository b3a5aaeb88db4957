namespace Welrevia.InstrumentUI.InstrumentEnvironment
{
    using Welrevia.Infrastructure.BaseClasses;

    /// <summary>
    /// The view of the instrument environment.
    /// </summary>
    public partial class InstrumentEnvironmentView : WelreviaViewBase, IInstrumentEnvironmentView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InstrumentEnvironmentView"/> class.
        /// </summary>
        public InstrumentEnvironmentView()
        {
            this.BeforeInitialize();
            this.InitializeComponent();
            this.AfterInitialize();
        }
    }
}

namespace Welrevia.ProcessUI.RunParametersPage
{
    using Welrevia.Infrastructure.BaseClasses;

    /// <summary>
    /// The view of the run parameters page: the plate definition.
    /// </summary>
    public partial class RunParametersView : WelreviaViewBase, IRunParametersPageView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RunParametersView"/> class.
        /// </summary>
        public RunParametersView()
        {
            this.BeforeInitialize();
            this.InitializeComponent();
            this.AfterInitialize();
        }
    }
}

namespace Welrevia.ProcessUI.RunCheckPage
{
    using Welrevia.Infrastructure.BaseClasses;

    /// <summary>
    /// The view of the run check page: the errors and warnings of the order and the confirmations.
    /// </summary>
    public partial class RunCheckPageView : WelreviaViewBase, IRunCheckPageView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RunCheckPageView"/> class.
        /// </summary>
        public RunCheckPageView()
        {
            this.BeforeInitialize();
            this.InitializeComponent();
            this.AfterInitialize();
        }
    }
}

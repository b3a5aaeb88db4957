using Welrevia.InstrumentUI.Common;

namespace Welrevia.InstrumentUI.Maintenance.MotorTeaching
{
    /// <summary>
    /// View for MotorTeachingPage.
    /// </summary>
    public partial class MotorTeachingPageView : WorkflowPageViewBase, IMotorTeachingPageView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MotorTeachingPageView"/> class.
        /// </summary>
        public MotorTeachingPageView()
        {
            // Keep this order: the base hooks bracket InitializeComponent, which builds the
            // elements declared in XAML.
            BeforeInitialize();

            InitializeComponent();

            AfterInitialize();
        }
    }
}

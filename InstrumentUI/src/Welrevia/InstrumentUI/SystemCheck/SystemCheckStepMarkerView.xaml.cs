namespace Welrevia.InstrumentUI.SystemCheck
{
    using Welrevia.Infrastructure.BaseClasses;

    /// <summary>
    /// The step markers of the system check pages.
    /// </summary>
    public partial class SystemCheckStepMarkerView : WelreviaViewBase, ISystemCheckStepMarkerView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SystemCheckStepMarkerView"/> class.
        /// </summary>
        public SystemCheckStepMarkerView()
        {
            this.BeforeInitialize();
            this.InitializeComponent();
            this.AfterInitialize();
        }
    }
}

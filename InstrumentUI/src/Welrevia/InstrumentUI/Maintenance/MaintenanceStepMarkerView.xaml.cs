namespace Welrevia.InstrumentUI.Maintenance
{
    using Welrevia.Infrastructure.BaseClasses;

    /// <summary>
    /// The step markers of the maintenance pages.
    /// </summary>
    public partial class MaintenanceStepMarkerView : WelreviaViewBase, IMaintenanceStepMarkerView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MaintenanceStepMarkerView"/> class.
        /// </summary>
        public MaintenanceStepMarkerView()
        {
            this.BeforeInitialize();
            this.InitializeComponent();
            this.AfterInitialize();
        }
    }
}

namespace Welrevia.InstrumentUI.Calibration
{
    using Welrevia.Infrastructure.BaseClasses;

    /// <summary>
    /// The view of the start calibration dialog.
    /// </summary>
    public partial class StartCalibrationDialogView : WelreviaViewBase, IStartCalibrationDialogView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StartCalibrationDialogView"/> class.
        /// </summary>
        public StartCalibrationDialogView()
        {
            this.BeforeInitialize();
            this.InitializeComponent();
            this.AfterInitialize();
        }
    }
}

namespace Welrevia.InstrumentUI.Calibration
{
    using Welrevia.Infrastructure.BaseClasses;

    /// <summary>
    /// The view of the finish calibration dialog.
    /// </summary>
    public partial class FinishCalibrationDialogView : WelreviaViewBase, IFinishCalibrationDialogView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FinishCalibrationDialogView"/> class.
        /// </summary>
        public FinishCalibrationDialogView()
        {
            this.BeforeInitialize();
            this.InitializeComponent();
            this.AfterInitialize();
        }
    }
}

namespace Welrevia.InstrumentUI.Calibration
{
    using System.Windows;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.InstrumentUI.Resources;
    using Welrevia.Utility;

    /// <summary>
    /// The dialog that asks for the lot of the calibration marker before a calibration starts.
    /// </summary>
    public class StartCalibrationDialogViewModel : ModalDialogViewModelBase, IStartCalibrationDialogViewModel
    {
        private string calibrationMarkerLotId;

        /// <summary>
        /// Initializes a new instance of the <see cref="StartCalibrationDialogViewModel"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="container">The dependency injection container.</param>
        public StartCalibrationDialogViewModel(IStartCalibrationDialogView view, IUnityContainer container)
            : base(container)
        {
            view.ViewModel = this;
            this.View = view;

            this.DisplayName = Labels.Calibration_StartCalibration_btn;
        }

        /// <summary>
        /// Gets or sets the lot of the calibration marker.
        /// </summary>
        public string CalibrationMarkerLotId
        {
            get { return this.calibrationMarkerLotId; }

            set
            {
                if (this.calibrationMarkerLotId != value)
                {
                    this.calibrationMarkerLotId = value;
                    this.OnPropertyChanged("CalibrationMarkerLotId");
                    this.OkayCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <returns>OK when the calibration is to start.</returns>
        public MessageBoxResult ShowDialog()
        {
            return this.ShowView();
        }

        /// <summary>
        /// Tells whether the lot has been entered.
        /// </summary>
        /// <param name="empty">Not used.</param>
        /// <returns>True if the dialog can be closed with OK.</returns>
        protected override bool OnOkayCommandCanExecute(EmptyCommandArgument empty)
        {
            return !string.IsNullOrEmpty(this.CalibrationMarkerLotId);
        }
    }
}

namespace Welrevia.InstrumentUI.Calibration
{
    using System.Windows;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.InstrumentUI.Resources;

    /// <summary>
    /// The dialog that shows how many channels the calibration run calibrated and asks whether its result is
    /// accepted; a result that does not calibrate all channels, or a user without routine rights, can only discard.
    /// </summary>
    public class FinishCalibrationDialogViewModel : ModalDialogViewModelBase, IFinishCalibrationDialogViewModel
    {
        private bool isCalibrationResultAccepted;

        /// <summary>
        /// Initializes a new instance of the <see cref="FinishCalibrationDialogViewModel"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="container">The dependency injection container.</param>
        public FinishCalibrationDialogViewModel(IFinishCalibrationDialogView view, IUnityContainer container)
            : base(container)
        {
            view.ViewModel = this;
            this.View = view;

            this.DisplayName = Labels.Calibration_FinishCalibration_btn;
        }

        /// <summary>
        /// Gets the number of channels the calibration run calibrated.
        /// </summary>
        public int PassedChannels { get; private set; }

        /// <summary>
        /// Gets the number of channels of the cartridge.
        /// </summary>
        public int TotalChannels { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the result may be accepted.
        /// </summary>
        public bool CanAcceptCalibration { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether the result of the calibration is accepted.
        /// </summary>
        public bool IsCalibrationResultAccepted
        {
            get { return this.isCalibrationResultAccepted; }

            set
            {
                this.isCalibrationResultAccepted = value && this.CanAcceptCalibration;
                this.OnPropertyChanged("IsCalibrationResultAccepted");
                this.OnPropertyChanged("IsCalibrationResultDiscarded");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the result of the calibration is discarded (the discard choice of the view).
        /// </summary>
        public bool IsCalibrationResultDiscarded
        {
            get { return !this.IsCalibrationResultAccepted; }
            set { this.IsCalibrationResultAccepted = !value; }
        }

        /// <summary>
        /// Shows the dialog for a user with routine rights.
        /// </summary>
        /// <param name="passedChannels">The number of channels the calibration run calibrated.</param>
        /// <param name="totalChannels">The number of channels of the cartridge.</param>
        /// <returns>OK when the user has decided.</returns>
        public MessageBoxResult ShowDialog(int passedChannels, int totalChannels)
        {
            return this.ShowDialog(passedChannels, totalChannels, true);
        }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <param name="passedChannels">The number of channels the calibration run calibrated.</param>
        /// <param name="totalChannels">The number of channels of the cartridge.</param>
        /// <param name="hasRoutineRights">Whether the user may accept a calibration.</param>
        /// <returns>OK when the user has decided.</returns>
        public MessageBoxResult ShowDialog(int passedChannels, int totalChannels, bool hasRoutineRights)
        {
            this.PassedChannels = passedChannels;
            this.TotalChannels = totalChannels;
            this.CanAcceptCalibration = hasRoutineRights && passedChannels == totalChannels;
            this.IsCalibrationResultAccepted = this.CanAcceptCalibration;
            this.OnPropertyChanged("PassedChannels");
            this.OnPropertyChanged("TotalChannels");
            this.OnPropertyChanged("CanAcceptCalibration");

            return this.ShowView();
        }
    }
}

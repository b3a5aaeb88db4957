/*
 * Contract for the calibration tab: an instrument tab that must be initialized and offers a
 * command that starts calibration.
 */
using Welrevia.InstrumentUI.InstrumentEnvironment;
using System.Windows.Input;

namespace Welrevia.InstrumentUI.Calibration
{
    public interface ICalibrationViewModel : Welrevia.Infrastructure.Interfaces.IViewModel, IInstrumentTabViewModel, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
    {
        void Initialize();

        System.Windows.Input.ICommand StartCalibrationCommand { get; }
    }
}

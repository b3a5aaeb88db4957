/*
 * Contract for a modal dialog that returns a MessageBoxResult and exposes the calibration marker
 * lot ID.
 */
using System.Windows;

namespace Welrevia.InstrumentUI.Calibration
{
    public interface IStartCalibrationDialogViewModel : Welrevia.Infrastructure.Interfaces.IViewModel, System.ComponentModel.INotifyPropertyChanged, System.IDisposable
    {
        string CalibrationMarkerLotId { get; }

        MessageBoxResult ShowDialog();
    }
}

/*
 * Contract for the end-of-calibration dialog. It takes passed and total channel counts, optionally
 * with routine rights, returns the button pressed and reports whether the result was accepted.
 */
using System.Windows;

namespace Welrevia.InstrumentUI.Calibration
{
    public interface IFinishCalibrationDialogViewModel : Welrevia.Infrastructure.Interfaces.IViewModel, System.ComponentModel.INotifyPropertyChanged, System.IDisposable
    {
        MessageBoxResult ShowDialog(int passedChannels, int totalChannels);

        MessageBoxResult ShowDialog(int passedChannels, int totalChannels, bool hasRoutineRights);

        bool IsCalibrationResultAccepted { get; }
    }
}

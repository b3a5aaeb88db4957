/*
 * Step marker for the system check, initialized with a WelreviaContext that wraps an
 * ISystemCheckViewModel.
 */
using Welrevia.Infrastructure.Mvvm;

namespace Welrevia.InstrumentUI.SystemCheck
{
    public interface ISystemCheckStepMarkerViewModel : Welrevia.Infrastructure.Interfaces.IViewModel, System.ComponentModel.INotifyPropertyChanged, System.IDisposable
    {
        void Initialize(WelreviaContext<ISystemCheckViewModel> systemCheckContext);
    }
}

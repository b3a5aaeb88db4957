/*
 * Step marker for maintenance, initialized with a WelreviaContext that wraps an
 * IMaintenanceViewModel.
 */
using Welrevia.Infrastructure.Mvvm;

namespace Welrevia.InstrumentUI.Maintenance
{
    public interface IMaintenanceStepMarkerViewModel : Welrevia.Infrastructure.Interfaces.IViewModel, System.ComponentModel.INotifyPropertyChanged, System.IDisposable
    {
        void Initialize(WelreviaContext<IMaintenanceViewModel> maintenanceContext);
    }
}

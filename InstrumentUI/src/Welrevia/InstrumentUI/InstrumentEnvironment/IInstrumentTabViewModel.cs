/*
 * Base contract for instrument tabs: settable active and enabled flags, a read-only permission
 * flag, and the view region name.
 */
using Welrevia.Infrastructure.Interfaces;

namespace Welrevia.InstrumentUI.InstrumentEnvironment
{
    public interface IInstrumentTabViewModel : IViewModel, System.ComponentModel.INotifyPropertyChanged, System.IDisposable
    {
        bool IsActive { get; set; }

        bool IsEnabled { get; set; }

        bool HasPermission { get; }

        string ViewRegionName { get; }
    }

}

/*
 * Contract for the logging tab, an instrument tab that adds only Initialize.
 */
using Welrevia.InstrumentUI.InstrumentEnvironment;

namespace Welrevia.InstrumentUI.Logging
{
    public interface ILoggingViewModel : Welrevia.Infrastructure.Interfaces.IViewModel, IInstrumentTabViewModel, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
    {
        void Initialize();
    }
}

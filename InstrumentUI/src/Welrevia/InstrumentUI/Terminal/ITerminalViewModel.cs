using System;

namespace Welrevia.InstrumentUI.Terminal
{
    using Welrevia.InstrumentUI.InstrumentEnvironment;

    /// <summary>
    /// The interface for the main terminal view model.
    /// </summary>
    public interface ITerminalViewModel : Welrevia.Infrastructure.Interfaces.IViewModel, IInstrumentTabViewModel, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>Initializes this instance.</summary>
        void Initialize();
    }
}

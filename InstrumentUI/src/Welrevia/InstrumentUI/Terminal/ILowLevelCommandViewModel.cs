namespace Welrevia.InstrumentUI.Terminal
{
    /// <summary>
    /// The interface for the low level command view model.
    /// </summary>
    public interface ILowLevelCommandViewModel : Welrevia.Infrastructure.Interfaces.IViewModel, ITerminalCommandViewModel, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>Initializes this instance.</summary>
        void Initialize();
    }
}

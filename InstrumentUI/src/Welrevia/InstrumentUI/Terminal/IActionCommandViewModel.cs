namespace Welrevia.InstrumentUI.Terminal
{
    /// <summary>
    /// The interface for the action command view model.
    /// </summary>
    public interface IActionCommandViewModel : Welrevia.Infrastructure.Interfaces.IViewModel, ITerminalCommandViewModel, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>Initializes this instance.</summary>
        void Initialize();
    }

}

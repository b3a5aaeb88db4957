namespace Welrevia.InstrumentUI.Terminal
{
    /// <summary>
    /// The interface for the free text command view model.
    /// </summary>
    public interface IFreeTextCommandViewModel : Welrevia.Infrastructure.Interfaces.IViewModel, ITerminalCommandViewModel, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>Initializes this instance.</summary>
        void Initialize();
    }
}

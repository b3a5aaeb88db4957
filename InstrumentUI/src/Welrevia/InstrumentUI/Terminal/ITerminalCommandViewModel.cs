namespace Welrevia.InstrumentUI.Terminal
{
    /// <summary>
    /// The interface for all TerminalCommandViewModels.
    /// </summary>
    public interface ITerminalCommandViewModel : Welrevia.Infrastructure.Interfaces.IViewModel, System.ComponentModel.INotifyPropertyChanged, System.IDisposable
    {
        /// <summary>Gets a value indicating whether the command is populated</summary>
        bool IsCommandPopulated { get; }

        /// <summary>Gets the last command sent</summary>
        string LastCommandSent { get; }

        /// <summary>Raised when the editing of the command has started</summary>
        event System.EventHandler CommandEditingStarted;

        /// <summary>Raised when the command execution has started</summary>
        event System.EventHandler CommandExecutionStarted;

        /// <summary>Sends the command.</summary>
        void SendCommand();

        /// <summary>Sends an abort.</summary>
        void SendAbort();
    }
}

namespace Welrevia.Infrastructure.GlobalDialogs.InstrumentMockConsole
{
    using System;
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view model of the instrument mock console, which reads and writes the properties of the mock device.
    /// </summary>
    public interface IInstrumentMockConsoleViewModel : IViewModel
    {
        /// <summary>
        /// Occurs when the console window should be shown.
        /// </summary>
        event EventHandler<EventArgs> ShowRequested;

        /// <summary>
        /// Occurs when the console window should be closed.
        /// </summary>
        event EventHandler<EventArgs> CloseRequested;

        /// <summary>
        /// Creates the console objects of the mock properties and the refresh timer.
        /// </summary>
        void Initialize();

        /// <summary>
        /// Closes the console window if it is open.
        /// </summary>
        void CloseWindow();

        /// <summary>
        /// Called when the console window has been closed.
        /// </summary>
        void OnWindowClosed();
    }
}

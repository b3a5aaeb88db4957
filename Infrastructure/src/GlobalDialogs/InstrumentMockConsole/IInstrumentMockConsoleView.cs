namespace Welrevia.Infrastructure.GlobalDialogs.InstrumentMockConsole
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the instrument mock console.
    /// </summary>
    public interface IInstrumentMockConsoleView : IView
    {
    }
}

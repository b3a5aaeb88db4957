namespace Welrevia.InstrumentUI.Terminal
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the terminal tab.
    /// </summary>
    public interface ITerminalView : IView
    {
    }
}

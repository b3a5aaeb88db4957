namespace Welrevia.InstrumentUI.Terminal
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the action commands of the terminal.
    /// </summary>
    public interface IActionCommandView : IView
    {
    }
}

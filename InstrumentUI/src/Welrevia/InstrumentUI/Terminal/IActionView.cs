namespace Welrevia.InstrumentUI.Terminal
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the action editor.
    /// </summary>
    public interface IActionView : IView
    {
    }
}

namespace Welrevia.InstrumentUI.Terminal
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the free text (direct) commands of the terminal.
    /// </summary>
    public interface IFreeTextCommandView : IView
    {
    }
}

namespace Welrevia.InstrumentUI.Terminal
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the firmware (low level) commands of the terminal.
    /// </summary>
    public interface ILowLevelCommandView : IView
    {
    }
}

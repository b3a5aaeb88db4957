namespace Welrevia.InstrumentUI.Logging
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the logging tab.
    /// </summary>
    public interface ILoggingView : IView
    {
    }
}

namespace Welrevia.InstrumentUI.InstrumentEnvironment
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the instrument environment: the tabs and the view of the active tab.
    /// </summary>
    public interface IInstrumentEnvironmentView : IView
    {
    }
}

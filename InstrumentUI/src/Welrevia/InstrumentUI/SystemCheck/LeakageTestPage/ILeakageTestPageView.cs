namespace Welrevia.InstrumentUI.SystemCheck.LeakageTestPage
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the leakage test page.
    /// </summary>
    public interface ILeakageTestPageView : IView
    {
    }
}

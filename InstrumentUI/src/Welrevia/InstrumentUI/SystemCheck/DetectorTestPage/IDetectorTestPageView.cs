namespace Welrevia.InstrumentUI.SystemCheck.DetectorTestPage
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the detector test page.
    /// </summary>
    public interface IDetectorTestPageView : IView
    {
    }
}

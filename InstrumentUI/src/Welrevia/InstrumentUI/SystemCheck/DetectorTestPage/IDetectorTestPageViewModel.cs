namespace Welrevia.InstrumentUI.SystemCheck.DetectorTestPage
{
    using Welrevia.InstrumentUI.Common;

    /// <summary>
    /// The view model of the detector test page.
    /// </summary>
    public interface IDetectorTestPageViewModel : ISystemCheckWorkflowPageViewModel
    {
    }
}

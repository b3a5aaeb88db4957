namespace Welrevia.InstrumentUI.SystemCheck.LeakageTestPage
{
    using Welrevia.InstrumentUI.Common;

    /// <summary>
    /// The view model of the leakage test page.
    /// </summary>
    public interface ILeakageTestPageViewModel : ISystemCheckWorkflowPageViewModel
    {
    }
}

namespace Welrevia.InstrumentUI.SystemCheck.CompleteCheckPage
{
    using Welrevia.InstrumentUI.Common;

    /// <summary>
    /// The view model of the complete system check page.
    /// </summary>
    public interface ICompleteCheckPageViewModel : ISystemCheckWorkflowPageViewModel
    {
    }
}

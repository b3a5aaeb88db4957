namespace Welrevia.InstrumentUI.SystemCheck.FilterCheckPage
{
    using Welrevia.InstrumentUI.Common;

    /// <summary>
    /// The view model of the filter check page.
    /// </summary>
    public interface IFilterCheckPageViewModel : ISystemCheckWorkflowPageViewModel
    {
    }
}

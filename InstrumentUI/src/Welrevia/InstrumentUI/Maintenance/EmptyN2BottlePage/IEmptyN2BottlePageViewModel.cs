namespace Welrevia.InstrumentUI.Maintenance.EmptyN2BottlePage
{
    using Welrevia.InstrumentUI.Common;

    /// <summary>
    /// The view model of the empty nitrogen bottle page.
    /// </summary>
    public interface IEmptyN2BottlePageViewModel : IWorkflowPageViewModel
    {
    }
}

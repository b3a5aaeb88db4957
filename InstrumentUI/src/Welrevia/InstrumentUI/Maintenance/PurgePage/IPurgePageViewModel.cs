namespace Welrevia.InstrumentUI.Maintenance.PurgePage
{
    using Welrevia.InstrumentUI.Common;

    /// <summary>
    /// The view model of the purge page.
    /// </summary>
    public interface IPurgePageViewModel : IWorkflowPageViewModel
    {
    }
}

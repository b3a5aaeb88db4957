namespace Welrevia.InstrumentUI.Maintenance.LongPurgePage
{
    using Welrevia.InstrumentUI.Common;

    /// <summary>
    /// The view model of the long purge page.
    /// </summary>
    public interface ILongPurgePageViewModel : IWorkflowPageViewModel
    {
    }
}

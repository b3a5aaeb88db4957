namespace Welrevia.InstrumentUI.Maintenance.ChangeInstrumentIdPage
{
    using Welrevia.InstrumentUI.Common;

    /// <summary>
    /// The view model of the change instrument ID page.
    /// </summary>
    public interface IChangeInstrumentIdPageViewModel : IWorkflowPageViewModel
    {
    }
}

namespace Welrevia.InstrumentUI.Maintenance.ChangeInstrumentIdPage
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the change instrument ID page.
    /// </summary>
    public interface IChangeInstrumentIdPageView : IView
    {
    }
}

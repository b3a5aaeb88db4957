namespace Welrevia.InstrumentUI.Maintenance.PurgePage
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the purge page.
    /// </summary>
    public interface IPurgePageView : IView
    {
    }
}

namespace Welrevia.InstrumentUI.Maintenance.LongPurgePage
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the long purge page.
    /// </summary>
    public interface ILongPurgePageView : IView
    {
    }
}

namespace Welrevia.InstrumentUI.Maintenance.EmptyN2BottlePage
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the empty nitrogen bottle page.
    /// </summary>
    public interface IEmptyN2BottlePageView : IView
    {
    }
}

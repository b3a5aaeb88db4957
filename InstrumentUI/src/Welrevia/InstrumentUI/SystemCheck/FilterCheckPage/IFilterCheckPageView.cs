namespace Welrevia.InstrumentUI.SystemCheck.FilterCheckPage
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the filter check page.
    /// </summary>
    public interface IFilterCheckPageView : IView
    {
    }
}

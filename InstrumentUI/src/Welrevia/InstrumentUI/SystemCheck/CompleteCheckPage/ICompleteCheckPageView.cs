namespace Welrevia.InstrumentUI.SystemCheck.CompleteCheckPage
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the complete system check page.
    /// </summary>
    public interface ICompleteCheckPageView : IView
    {
    }
}

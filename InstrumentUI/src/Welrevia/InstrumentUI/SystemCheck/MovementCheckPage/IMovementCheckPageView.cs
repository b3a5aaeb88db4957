namespace Welrevia.InstrumentUI.SystemCheck.MovementCheckPage
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the sensor and movement check page.
    /// </summary>
    public interface IMovementCheckPageView : IView
    {
    }
}

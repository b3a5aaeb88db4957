namespace Welrevia.InstrumentUI.Maintenance.MotorTeaching
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the motor teaching page.
    /// </summary>
    public interface IMotorTeachingPageView : IView
    {
    }
}

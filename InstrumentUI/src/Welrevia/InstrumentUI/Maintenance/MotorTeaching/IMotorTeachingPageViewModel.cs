namespace Welrevia.InstrumentUI.Maintenance.MotorTeaching
{
    using Welrevia.InstrumentUI.Common;

    /// <summary>
    /// The view model of the motor teaching page.
    /// </summary>
    public interface IMotorTeachingPageViewModel : IWorkflowPageViewModel
    {
    }
}

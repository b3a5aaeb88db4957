namespace Welrevia.InstrumentUI.SystemCheck.MovementCheckPage
{
    using Welrevia.InstrumentUI.Common;

    /// <summary>
    /// The view model of the sensor and movement check page.
    /// </summary>
    public interface IMovementCheckPageViewModel : ISystemCheckWorkflowPageViewModel
    {
    }
}

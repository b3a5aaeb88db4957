namespace Welrevia.InstrumentUI.SystemCheck
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the step markers of the system check pages.
    /// </summary>
    public interface ISystemCheckStepMarkerView : IView
    {
    }
}

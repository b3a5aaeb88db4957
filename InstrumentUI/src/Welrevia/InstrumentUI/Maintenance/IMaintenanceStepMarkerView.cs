namespace Welrevia.InstrumentUI.Maintenance
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the step markers of the maintenance pages.
    /// </summary>
    public interface IMaintenanceStepMarkerView : IView
    {
    }
}

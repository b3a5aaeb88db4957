namespace Welrevia.InstrumentUI.Maintenance
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the maintenance tab.
    /// </summary>
    public interface IMaintenanceView : IView
    {
    }
}

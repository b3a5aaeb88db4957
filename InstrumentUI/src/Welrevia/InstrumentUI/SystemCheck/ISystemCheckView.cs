namespace Welrevia.InstrumentUI.SystemCheck
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the system check tab.
    /// </summary>
    public interface ISystemCheckView : IView
    {
    }
}

namespace Welrevia.Infrastructure.Interfaces
{
    /// <summary>
    /// A view model that follows the events of the instrument hardware.
    /// </summary>
    public interface IHardwareEventSubscriber
    {
    }
}

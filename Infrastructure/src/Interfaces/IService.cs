namespace Welrevia.Infrastructure.Interfaces
{
    /// <summary>
    /// Marks a service that view models resolve from the container.
    /// </summary>
    public interface IService
    {
    }
}

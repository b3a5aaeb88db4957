namespace Welrevia.Infrastructure.Interfaces
{
    /// <summary>
    /// The view model of an environment (a main tab of the application).
    /// </summary>
    public interface IEnvironmentViewModel
    {
        /// <summary>
        /// Gets or sets a value indicating whether the environment is the active one.
        /// </summary>
        bool IsActive { get; set; }
    }
}

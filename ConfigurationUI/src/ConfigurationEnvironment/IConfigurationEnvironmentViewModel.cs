namespace Welrevia.Infrastructure.Interfaces.ConfigurationUI
{
    /// <summary>
    /// The view model of the configuration environment: the settings editor, the profile manager and the user
    /// manager, each on a tab that opens only with its permission.
    /// </summary>
    public interface IConfigurationEnvironmentViewModel : IViewModel, IEnvironmentViewModel
    {
        /// <summary>
        /// Initializes the environment: puts the views of the tabs into their regions and initializes them.
        /// </summary>
        void Initialize();
    }
}

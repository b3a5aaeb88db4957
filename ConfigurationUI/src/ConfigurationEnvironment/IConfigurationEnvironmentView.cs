namespace Welrevia.ConfigurationUI.ConfigurationEnvironment
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the configuration environment: the tabs of the settings editor, the profile manager and the user manager.
    /// </summary>
    public interface IConfigurationEnvironmentView : IView
    {
    }
}

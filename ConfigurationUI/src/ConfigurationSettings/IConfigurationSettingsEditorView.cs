namespace Welrevia.ConfigurationUI.ConfigurationSettings
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the settings editor.
    /// </summary>
    public interface IConfigurationSettingsEditorView : IView
    {
    }
}

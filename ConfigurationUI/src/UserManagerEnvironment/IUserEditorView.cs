namespace Welrevia.ConfigurationUI.UserManagerEnvironment
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the user editor.
    /// </summary>
    public interface IUserEditorView : IView
    {
    }
}

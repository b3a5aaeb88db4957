namespace Welrevia.ConfigurationUI.UserManagerEnvironment
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the user manager.
    /// </summary>
    public interface IUserManagerView : IView
    {
    }
}

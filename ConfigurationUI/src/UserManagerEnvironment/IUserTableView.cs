namespace Welrevia.ConfigurationUI.UserManagerEnvironment
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the user table.
    /// </summary>
    public interface IUserTableView : IView
    {
    }
}

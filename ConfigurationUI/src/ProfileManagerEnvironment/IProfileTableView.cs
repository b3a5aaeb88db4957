namespace Welrevia.ConfigurationUI.ProfileManagerEnvironment
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the profile table.
    /// </summary>
    public interface IProfileTableView : IView
    {
    }
}

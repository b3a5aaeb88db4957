namespace Welrevia.ConfigurationUI.ProfileManagerEnvironment
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the profile manager.
    /// </summary>
    public interface IProfileManagerView : IView
    {
    }
}

namespace Welrevia.Shell
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The shell window: the global commands, the active environment and the dialogs.
    /// </summary>
    public interface IShellView : IView
    {
    }
}

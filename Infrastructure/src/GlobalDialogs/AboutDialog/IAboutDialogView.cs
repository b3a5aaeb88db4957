namespace Welrevia.Infrastructure.GlobalDialogs.AboutDialog
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the about dialog.
    /// </summary>
    public interface IAboutDialogView : IView
    {
    }
}

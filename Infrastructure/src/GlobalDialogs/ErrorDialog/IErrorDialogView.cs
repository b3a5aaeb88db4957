namespace Welrevia.Infrastructure.GlobalDialogs.ErrorDialog
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the error dialog.
    /// </summary>
    public interface IErrorDialogView : IView
    {
    }
}

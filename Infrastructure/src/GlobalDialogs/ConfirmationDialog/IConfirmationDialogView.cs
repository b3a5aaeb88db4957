namespace Welrevia.Infrastructure.GlobalDialogs.ConfirmationDialog
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the confirmation dialog.
    /// </summary>
    public interface IConfirmationDialogView : IView
    {
    }
}

namespace Welrevia.Infrastructure.GlobalDialogs.ChangePasswordDialog
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the changepassword dialog.
    /// </summary>
    public interface IChangePasswordDialogView : IView
    {
    }
}

namespace Welrevia.Infrastructure.GlobalDialogs.LockDialog
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the lock dialog.
    /// </summary>
    public interface ILockDialogView : IView
    {
    }
}

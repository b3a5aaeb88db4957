namespace Welrevia.Infrastructure.GlobalDialogs.LoadDialog
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the load dialog.
    /// </summary>
    public interface ILoadDialogView : IView
    {
    }
}

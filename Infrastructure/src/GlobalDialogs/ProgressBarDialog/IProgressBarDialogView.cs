namespace Welrevia.Infrastructure.GlobalDialogs.ProgressBarDialog
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the progressbar dialog.
    /// </summary>
    public interface IProgressBarDialogView : IView
    {
    }
}

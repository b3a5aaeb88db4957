namespace Welrevia.Infrastructure.GlobalDialogs.SaveAsDialog
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the saveas dialog.
    /// </summary>
    public interface ISaveAsDialogView : IView
    {
    }
}

namespace Welrevia.Infrastructure.GlobalDialogs.FileOrDirectoryChooseDialog
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the file or directorychoose dialog.
    /// </summary>
    public interface IFileOrDirectoryChooseDialogView : IView
    {
    }
}

/*
 * Declares a load dialog that is shown with a list of file entries and a caption, returns a
 * MessageBoxResult, and exposes the selected file name.
 */
using System.Collections.Generic;
using System.Windows;
using Welrevia.Infrastructure.GlobalDialogs;
using LoadDialog = Welrevia.Infrastructure.GlobalDialogs.LoadDialog;

namespace Welrevia.Infrastructure.Interfaces.GlobalDialogs
{
    public interface ILoadDialog
    {
        MessageBoxResult ShowDialog(IEnumerable<LoadDialog.LoadDialogFileListEntry> fileListEntries, string caption);

        /// <summary>
        /// Takes a fileLabel string in addition to the file entries and caption.
        /// </summary>
        MessageBoxResult ShowDialog(IEnumerable<LoadDialog.LoadDialogFileListEntry> fileListEntries, string caption, string fileLabel);

        string SelectedFileName { get; }
    }
}

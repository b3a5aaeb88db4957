using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Welrevia.ObjectModel.Models.Utilities;

namespace Welrevia.Infrastructure.Interfaces.GlobalDialogs
{
    /// <summary>
    /// This dialog can be used either for importing files or for exportin files and directories.
    /// The type of result is defined with DirectoryFilterChoice.
    /// </summary>
    public interface IFileOrDirectoryChooseDialog
    {
        /// <summary>
        /// The path as string of a file or directory that was selected after closing the dialog.
        /// </summary>
        string PathToItemToImport { get; }

        /// <summary>
        /// Type (file or directory) of item selected before closing the dialog.
        /// </summary>
        TypeOfItemInReturnPath TypeOfItemInReturnPath { get; }

        /// <summary>
        /// List of the path as string of a file or a directory, or multiple files, that was/were selected after closing the dialog.
        /// </summary>
        List<string> PathsToItemToImport { get; }

        MessageBoxResult ShowDialog(string pathOfStartupDirectory, List<string> itemTypeFilterList,
            string selectedFilterValue, DirectoryFilterChoice directoryFilterMode);
        
        MessageBoxResult ShowDialog(string pathOfStartupDirectory, List<string> itemTypeFilterList,
            string selectedFilterValue, DirectoryFilterChoice directoryFilterMode, string buttonTextForImportingFolder, string buttonTextForImportingFile, string titleOfTheDialog);

        MessageBoxResult ShowAsExportDialog(FileNameContext fileNameContext, string pathOfStartupDirectory, List<string> nameFilters,
                                            string titleOfTheDialog, string buttonCaption, string option1Name, string option2Name, AdditionalCommandValidation<FileNameContext> additionalValidation);

        MessageBoxResult ShowDialog(string pathOfStartupDirectory, string selection1Text, string selection2Text,
            string selection1Filter, string selection2Filter, DataGridSelectionMode selection1Mode,
            DataGridSelectionMode selection2Mode, DirectoryFilterChoice directoryFilterMode);
    }
}

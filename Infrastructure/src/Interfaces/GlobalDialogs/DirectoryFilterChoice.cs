namespace Welrevia.Infrastructure.Interfaces.GlobalDialogs
{
    /// <summary>
    /// This enumeration is used to determine the way of handling directories in the file choose dialog.
    /// </summary>
    public enum DirectoryFilterChoice
    {
        /// <summary>
        /// for instance, used for importing only files for ResultExplorer;
        /// filterlist does not have to contain "Directories", directories are not shown in Data Grid
        /// </summary>
        NoDirectoryFilterInFilterList,
        /// <summary>
        /// for instance, used for exportin files and directories for ResultExplorer;
        /// Filter should contain "Directories", them in the directory list, the directories are shown in the data grid
        /// </summary>
        DirectoryFilterInFilterList,
        /// <summary>
        /// for instance, used for the exportation in Service Mode;
        /// Filter should contain "Directories",but directories are not included in directory list, 
        /// but they can be selected as the last directoryelement in the path; they are shown in TextBox with CursorsUpDown option.
        /// Don't show data grid, the selected directory will be the export target
        /// </summary>
        DirectoryInFilterListAndSelected
    }
}

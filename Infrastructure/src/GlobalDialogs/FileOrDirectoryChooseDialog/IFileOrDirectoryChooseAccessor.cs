using System.Collections.Generic;

namespace Welrevia.Infrastructure.GlobalDialogs.FileOrDirectoryChooseDialog
{
    /// <summary>
    /// Accessor to the file system that the file-or-folder chooser lists through.
    /// </summary>
    public interface IFileOrDirectoryChooseAccessor
    {
        /// <summary>
        /// Returns the changed date for a given file.
        /// </summary>
        /// <param name="pathToFile">The full path to the file.</param>
        /// <returns>The changed date as string.</returns>
        string FileChanged(string pathToFile);

        /// <summary>
        /// Returns the changed date for a given directory.
        /// </summary>
        /// <param name="pathToDirectory">The full path to the directory.</param>
        /// <returns>The changed date as string.</returns>
        string DirectoryChanged(string pathToDirectory);

        /// <summary>
        /// Checks if a directory exsists.
        /// </summary>
        /// <param name="pathToDirectory">The full path to the directory.</param>
        /// <returns><c>True</c> if the directory exists.</returns>
        bool DirectoryExists(string pathToDirectory);

        /// <summary>
        /// Checks if a file exsists.
        /// </summary>
        /// <param name="pathToFile">The full path to the file.</param>
        /// <returns><c>True</c> if the file exists.</returns>
        bool FileExists(string pathToFile);

        /// <summary>
        /// Returns an enumerator of directories that are children of a given directory.
        /// </summary>
        /// <param name="pathToDirectory">The full path to the parent directory.</param>
        /// <returns>An enumerator for directories.</returns>
        IEnumerable<string> GetDirectories(string pathToDirectory);

        /// <summary>
        /// Returns an enumerator of files that are children of a given directory.
        /// </summary>
        /// <param name="directory">The path to the given directory.</param>
        /// <param name="searchPattern">File searchpattern e.g. *.db3.</param>
        /// <returns>An enumerator for all files that are children of the given directory.</returns>
        IEnumerable<string> GetFiles(string directory, string searchPattern);

        /// <summary>
        /// Returns an enumerator of all logical drives.
        /// </summary>
        /// <returns>An enumerator for all logical drives.</returns>
        IEnumerable<string> GetLogicalDrives();
    }
}

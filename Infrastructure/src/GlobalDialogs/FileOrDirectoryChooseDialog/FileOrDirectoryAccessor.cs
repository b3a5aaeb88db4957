using System;
using System.Collections.Generic;
using System.IO;

namespace Welrevia.Infrastructure.GlobalDialogs.FileOrDirectoryChooseDialog
{
    /// <summary>
    /// Accessor to the file system. Takes the facade class File
    /// that is it not interacting with the drives. This class
    /// enforce the concept of unit testing of the application.
    /// </summary>
    public class FileOrDirectoryAccessor : IFileOrDirectoryChooseAccessor
    {
        #region IFileOrDirectoryChooseAccessor Methods

        /// <summary>
        /// Returns the changed date for a given file.
        /// </summary>
        /// <param name="pathToFile">The full path to the file.</param>
        /// <returns>The changed date as string.</returns>
        public string FileChanged(string pathToFile)
        {
            var changedDate = File.GetLastWriteTimeUtc(pathToFile);
            // Externe date wird in Lokale umgerechnet

            return changedDate.AddTicks(TimeZoneInfo.Local.GetUtcOffset(changedDate).Ticks).ToString();
        }

        /// <summary>
        /// Returns the changed date for a given directory.
        /// </summary>
        /// <param name="pathToDirectory">The full path to the directory.</param>
        /// <returns>The changed date as string.</returns>
        public string DirectoryChanged(string pathToDirectory)
        {
            var changedDate = Directory.GetLastWriteTimeUtc(pathToDirectory);
            // Externe date wird in Lokale umgerechnet

            return changedDate.AddTicks(TimeZoneInfo.Local.GetUtcOffset(changedDate).Ticks).ToString();
        }

        /// <summary>
        /// Checks if a directory exsists.
        /// </summary>
        /// <param name="pathToDirectory">The full path to the directory.</param>
        /// <returns><c>True</c> if the directory exists.</returns>
        public bool DirectoryExists(string pathToDirectory)
        {
            return Directory.Exists(pathToDirectory);
        }

        /// <summary>
        /// Checks if a file exsists.
        /// </summary>
        /// <param name="pathToFile">The full path to the file.</param>
        /// <returns><c>True</c> if the file exists.</returns>
        public bool FileExists(string pathToFile)
        {
            return File.Exists(pathToFile);
        }

        /// <summary>
        /// Returns an enumerator of directories that are children of a given directory.
        /// </summary>
        /// <param name="pathToDirectory">The full path to the parent directory.</param>
        /// <returns>An enumerator for directories.</returns>
        public IEnumerable<string> GetDirectories(string pathToDirectory)
        {
            return Directory.GetDirectories(pathToDirectory);
        }

        /// <summary>
        /// Returns an enumerator of files that are children of a given directory.
        /// </summary>
        /// <param name="directory">The path to the given directory.</param>
        /// <param name="searchPattern">File searchpattern e.g. *.db3.</param>
        /// <returns>An enumerator for all files that are children of the given directory.</returns>
        public IEnumerable<string> GetFiles(string directory, string searchPattern)
        {
            return Directory.GetFiles(directory, searchPattern);
        }

        /// <summary>
        /// Returns an enumerator of all logical drives.
        /// </summary>
        /// <returns>An enumerator for all logical drives.</returns>
        public IEnumerable<string> GetLogicalDrives()
        {
            return Directory.GetLogicalDrives();
        }

        #endregion IFileOrDirectoryChooseAccessor Methods
    }
}

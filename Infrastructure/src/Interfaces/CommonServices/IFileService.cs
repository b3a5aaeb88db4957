using System;
using System.IO;

namespace Welrevia.Infrastructure.Interfaces.CommonServices
{
    public interface IFileService : IService
    {
        /// <summary>
        /// Path and file name are passed separately. The returned FileStream keeps the file open
        /// until it is disposed.
        /// </summary>
        FileStream GetFileStream(string path, string fileName);

        FileInfo[] GetFileInfos(DirectoryInfo dirInfo, string searchPattern);

        /// <summary>
        /// Takes the parent as a path string and returns the new subdirectory as a DirectoryInfo.
        /// </summary>
        DirectoryInfo CreateSubdirectory(string dirPath, string subdirectory);

        /// <summary>
        /// Copy a subset of binary mode alarm log file defined by start date and time and end date and 
        /// time to another file.
        /// </summary>
        /// <param name="sourcePathName">Complete path name of source file.</param>
        /// <param name="targetPathName">Complete path name of target file.</param>
        /// <param name="startDateTime">Start time.</param>
        /// <param name="endDateTime">End time.</param>
        /// <exception cref="Welrevia.Utility.IO.FileAccessAttemptMaximumExceededException">File could not be acceessed after a certain number 
        /// of attempts was reached.</exception>
        /// <exception cref="System.IO.FileNotFoundException">Thrown if file not found.</exception>
        void CopyTextFileInTimeSpan(string sourcePathName, string targetPathName,
            DateTime startDateTime, DateTime endDateTime);
    }
}

namespace Welrevia.CommonServices.Persistence
{
    using System;
    using System.IO;
    using System.Text;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Utility.Logging;

    /// <summary>
    /// File system access of the services: streams, listings, folders, and copies of the lines of a text (log)
    /// file that were written in a time span.
    /// </summary>
    public class FileService : IFileService
    {
        /// <inheritdoc />
        public FileStream GetFileStream(string path, string fileName)
        {
            return new FileStream(Path.Combine(path, fileName), FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        }

        /// <inheritdoc />
        public FileInfo[] GetFileInfos(DirectoryInfo dirInfo, string searchPattern)
        {
            return dirInfo.Exists ? dirInfo.GetFiles(searchPattern) : new FileInfo[0];
        }

        /// <inheritdoc />
        public DirectoryInfo CreateSubdirectory(string dirPath, string subdirectory)
        {
            return Directory.CreateDirectory(dirPath).CreateSubdirectory(subdirectory);
        }

        /// <summary>
        /// Copies the lines of a log file that were logged between the two times; a line without a time stamp
        /// (the rest of a multi-line entry) goes with the line before it.
        /// </summary>
        /// <param name="sourcePathName">The log file.</param>
        /// <param name="targetPathName">The copy.</param>
        /// <param name="startDateTime">The earliest time copied.</param>
        /// <param name="endDateTime">The latest time copied.</param>
        public void CopyTextFileInTimeSpan(string sourcePathName, string targetPathName, DateTime startDateTime, DateTime endDateTime)
        {
            StringBuilder copy = new StringBuilder();
            bool copying = false;
            using (StreamReader reader = new StreamReader(new FileStream(sourcePathName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    LoglineMatch match = LogFileFormatter.DoesLoglineMatch(line, startDateTime, endDateTime);
                    if (match != LoglineMatch.Unrecognized)
                    {
                        copying = match == LoglineMatch.Match;
                    }

                    if (copying)
                    {
                        copy.AppendLine(line);
                    }
                }
            }

            File.WriteAllText(targetPathName, copy.ToString(), Encoding.UTF8);
        }
    }
}

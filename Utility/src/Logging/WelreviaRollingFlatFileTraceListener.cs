namespace Welrevia.Utility.Logging
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;
    using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;
    using Welrevia.Utility.Persistence;

    /// <summary>
    /// Writes the log entries that its per-category levels let through to a text file, and rolls the file over
    /// to a time-stamped archive when it reaches its maximum size, keeping at most the configured number of
    /// archives. When a file integrity service is set, each closed file ends with its wrapped file info.
    /// </summary>
    public class WelreviaRollingFlatFileTraceListener : TraceListener
    {
        /// <summary>
        /// The key of <see cref="LogLevelsPerCategory"/> that applies to every category.
        /// </summary>
        private const string AllCategories = "All Events";

        private readonly object syncRoot = new object();

        private readonly string fileName;

        private readonly string header;

        private readonly string footer;

        private readonly ILogFormatter formatter;

        private readonly string timeStampPattern;

        private readonly RollFileExistsBehavior rollFileExistsBehavior;

        private IFileIntegrityService fileIntegrityService;

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaRollingFlatFileTraceListener"/> class.
        /// </summary>
        /// <param name="fileName">The path of the log file.</param>
        /// <param name="header">The text written before each entry, or empty.</param>
        /// <param name="footer">The text written after each entry, or empty.</param>
        /// <param name="formatter">The formatter of the entries.</param>
        /// <param name="rollSizeMB">The size in MB at which the file rolls over.</param>
        /// <param name="maxRollFiles">The number of archives kept.</param>
        /// <param name="timeStampPattern">The time stamp format of the archive names.</param>
        /// <param name="rollFileExistsBehavior">What happens when an archive name is taken.</param>
        /// <param name="rollInterval">Not used: the file rolls by size only.</param>
        public WelreviaRollingFlatFileTraceListener(string fileName, string header, string footer, ILogFormatter formatter, int rollSizeMB, int maxRollFiles, string timeStampPattern, RollFileExistsBehavior rollFileExistsBehavior, RollInterval rollInterval)
        {
            this.fileName = fileName;
            this.header = header;
            this.footer = footer;
            this.formatter = formatter;
            this.RollSizeMB = rollSizeMB;
            this.MaxRollFiles = maxRollFiles;
            this.timeStampPattern = timeStampPattern;
            this.rollFileExistsBehavior = rollFileExistsBehavior;
            this.LogLevelsPerCategory = new Dictionary<string, LogLevel>();
        }

        /// <summary>
        /// Gets the path of the log file.
        /// </summary>
        public string FileName
        {
            get { return this.fileName; }
        }

        /// <summary>
        /// Gets or sets the size in MB at which the file rolls over.
        /// </summary>
        public int RollSizeMB { get; set; }

        /// <summary>
        /// Gets or sets the number of archives kept.
        /// </summary>
        public int MaxRollFiles { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the listener writes.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets the most verbose level written per category name ("All Events" for every category).
        /// </summary>
        public Dictionary<string, LogLevel> LogLevelsPerCategory { get; private set; }

        /// <summary>
        /// Sets the service that computes the file info written at the end of each closed file.
        /// </summary>
        /// <param name="fileIntegrityServiceParam">The file integrity service.</param>
        public void SetIntegrityService(IFileIntegrityService fileIntegrityServiceParam)
        {
            this.fileIntegrityService = fileIntegrityServiceParam;
        }

        /// <summary>
        /// Writes a log entry when it passes the levels per category.
        /// </summary>
        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            LogEntry entry = data as LogEntry;
            if (entry == null)
            {
                if (data != null)
                {
                    this.WriteLine(data.ToString());
                }

                return;
            }

            if (this.IsWritten(entry))
            {
                this.WriteLine(this.formatter != null ? this.formatter.Format(entry) : entry.Message);
            }
        }

        /// <summary>
        /// Writes text to the file.
        /// </summary>
        public override void Write(string message)
        {
            this.Append(message, false);
        }

        /// <summary>
        /// Writes a line to the file.
        /// </summary>
        public override void WriteLine(string message)
        {
            this.Append(message, true);
        }

        /// <summary>
        /// Closes the file: when an integrity service is set, the file info is written at its end.
        /// </summary>
        public void Shutdown()
        {
            lock (this.syncRoot)
            {
                this.FinalizeFile(this.fileName);
            }
        }

        private bool IsWritten(LogEntry entry)
        {
            if (!this.Enabled || entry.Categories.Count == 0)
            {
                return false;
            }

            LogLevel level = (LogLevel)entry.Priority;
            LogLevel maximum;
            return (this.LogLevelsPerCategory.TryGetValue(DestinationCategory(entry.Categories.First()), out maximum) || this.LogLevelsPerCategory.TryGetValue(AllCategories, out maximum))
                && level != LogLevel.None && level <= maximum;
        }

        /// <summary>
        /// Gets the category whose level applies: the categories after <see cref="LogCategory.Other"/> (general
        /// events, exceptions, tolerated faults) have no log file of their own and are logged as Other.
        /// </summary>
        private static string DestinationCategory(string category)
        {
            LogCategory parsed;
            return Enum.TryParse(category, out parsed) && parsed > LogCategory.Other ? LogCategory.Other.ToString() : category;
        }

        private void Append(string message, bool newLine)
        {
            if (!this.Enabled)
            {
                return;
            }

            lock (this.syncRoot)
            {
                string directory = Path.GetDirectoryName(this.fileName);
                if (!string.IsNullOrEmpty(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                StringBuilder text = new StringBuilder();
                if (!string.IsNullOrEmpty(this.header))
                {
                    text.AppendLine(this.header);
                }

                text.Append(message);
                if (newLine)
                {
                    text.AppendLine();
                }

                if (!string.IsNullOrEmpty(this.footer))
                {
                    text.AppendLine(this.footer);
                }

                string content = text.ToString();
                FileInfo file = new FileInfo(this.fileName);
                if (file.Exists && file.Length + Encoding.UTF8.GetByteCount(content) > this.RollSizeMB * 1024L * 1024L)
                {
                    this.Roll();
                }

                File.AppendAllText(this.fileName, content, Encoding.UTF8);
            }
        }

        private void Roll()
        {
            this.FinalizeFile(this.fileName);
            string directory = Path.GetDirectoryName(Path.GetFullPath(this.fileName));
            string baseName = Path.GetFileNameWithoutExtension(this.fileName);
            string extension = Path.GetExtension(this.fileName);
            string archive = Path.Combine(directory, baseName + "." + DateTime.Now.ToString(this.timeStampPattern, CultureInfo.InvariantCulture) + extension);
            for (int i = 1; File.Exists(archive) && this.rollFileExistsBehavior == RollFileExistsBehavior.Increment; i++)
            {
                archive = Path.Combine(directory, baseName + "." + DateTime.Now.ToString(this.timeStampPattern, CultureInfo.InvariantCulture) + "." + i + extension);
            }

            if (File.Exists(archive))
            {
                File.Delete(archive);
            }

            File.Move(this.fileName, archive);
            foreach (FileInfo old in new DirectoryInfo(directory).GetFiles(baseName + ".*" + extension).OrderByDescending(f => f.LastWriteTimeUtc).ThenByDescending(f => f.Name).Skip(Math.Max(this.MaxRollFiles, 0)))
            {
                old.Delete();
            }
        }

        private void FinalizeFile(string path)
        {
            if (this.fileIntegrityService != null && File.Exists(path))
            {
                File.AppendAllText(path, this.fileIntegrityService.WrapFileInfo(this.fileIntegrityService.CalculateFileInfo(path)) + Environment.NewLine, Encoding.UTF8);
            }
        }
    }
}

namespace Welrevia.ObjectModel.Models.SystemSettings
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// The options of the log files.
    /// </summary>
    [Serializable]
    public class SettingsLoggingOptions : ModelBase
    {
        private int maxLogFileSize;
        private int maxNoOfLogFiles;

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsLoggingOptions"/> class.
        /// </summary>
        public SettingsLoggingOptions()
        {
        }

        /// <summary>
        /// Gets or sets the maximum size of a log file.
        /// </summary>
        public int MaxLogFileSize
        {
            get { return this.maxLogFileSize; }

            set
            {
                if (this.maxLogFileSize != value)
                {
                    this.maxLogFileSize = value;
                    this.OnPropertyChanged("MaxLogFileSize");
                }
            }
        }

        /// <summary>
        /// Gets or sets the maximum number of log files per type.
        /// </summary>
        public int MaxNoOfLogFiles
        {
            get { return this.maxNoOfLogFiles; }

            set
            {
                if (this.maxNoOfLogFiles != value)
                {
                    this.maxNoOfLogFiles = value;
                    this.OnPropertyChanged("MaxNoOfLogFiles");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="SettingsLoggingOptions"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public SettingsLoggingOptions DeepClone()
        {
            return (SettingsLoggingOptions)this.Clone();
        }
    }
}

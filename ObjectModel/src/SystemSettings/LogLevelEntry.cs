namespace Welrevia.ObjectModel.Models.SystemSettings
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.Utility.Logging;

    /// <summary>
    /// The level from which a log category is written.
    /// </summary>
    [Serializable]
    public class LogLevelEntry : ModelBase
    {
        private LogCategory logCategory;
        private LogLevel logLevel;

        /// <summary>
        /// Initializes a new instance of the <see cref="LogLevelEntry"/> class.
        /// </summary>
        public LogLevelEntry()
        {
        }

        /// <summary>
        /// Gets or sets the log category.
        /// </summary>
        public LogCategory LogCategory
        {
            get { return this.logCategory; }

            set
            {
                if (this.logCategory != value)
                {
                    this.logCategory = value;
                    this.OnPropertyChanged("LogCategory");
                }
            }
        }

        /// <summary>
        /// Gets or sets the lowest level that is written.
        /// </summary>
        public LogLevel LogLevel
        {
            get { return this.logLevel; }

            set
            {
                if (this.logLevel != value)
                {
                    this.logLevel = value;
                    this.OnPropertyChanged("LogLevel");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="LogLevelEntry"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public LogLevelEntry DeepClone()
        {
            return (LogLevelEntry)this.Clone();
        }
    }
}

namespace Welrevia.InstrumentUI.TroubleshootingFolder
{
    using Welrevia.Utility.BaseClasses;
    using Welrevia.Utility.Logging;

    /// <summary>
    /// A row of the logs that the troubleshooting folder dialog offers to copy.
    /// </summary>
    public class LogInfo : PropertyChangedBase
    {
        private bool isSelected;

        /// <summary>
        /// Gets or sets a value indicating whether the log is copied to the troubleshooting folder.
        /// </summary>
        public bool IsSelected
        {
            get { return this.isSelected; }

            set
            {
                if (this.isSelected != value)
                {
                    this.isSelected = value;
                    this.OnPropertyChanged("IsSelected");
                }
            }
        }

        /// <summary>
        /// Gets or sets the log (its destination) that the row stands for.
        /// </summary>
        public LogDestination LoggingInfoType { get; set; }
    }
}

namespace Welrevia.InstrumentUI.TroubleshootingFolder
{
    using Welrevia.Utility.BaseClasses;

    /// <summary>
    /// A row of the test results that the troubleshooting folder dialog offers to move.
    /// </summary>
    public class TroubleshootingInfo : PropertyChangedBase
    {
        private bool isSelected;

        /// <summary>
        /// Gets or sets a value indicating whether the results of this test are moved to the troubleshooting folder.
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
        /// Gets or sets the test whose results the row stands for.
        /// </summary>
        public TroubleshootingTestType TroubleshootingInfoType { get; set; }
    }
}

namespace Welrevia.ObjectModel.Models.SystemSettings
{
    using System;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Resources;

    /// <summary>
    /// The settings of the process.
    /// </summary>
    [Serializable]
    public class SettingsProcess : ModelBase
    {
        private double riseTime;

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsProcess"/> class.
        /// </summary>
        public SettingsProcess()
        {
        }

        /// <summary>
        /// Gets or sets the rise time of the detector (seconds).
        /// </summary>
        [RangeValidator(0.1, RangeBoundaryType.Inclusive, 10d, RangeBoundaryType.Inclusive, MessageTemplateResourceName = "RunProfile_RiseTime", MessageTemplateResourceType = typeof(Messages))]
        public double RiseTime
        {
            get { return this.riseTime; }

            set
            {
                if (this.riseTime != value)
                {
                    this.riseTime = value;
                    this.OnPropertyChanged("RiseTime");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="SettingsProcess"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public SettingsProcess DeepClone()
        {
            return (SettingsProcess)this.Clone();
        }
    }
}

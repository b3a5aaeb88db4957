using Welrevia.Utility.Internationalization;

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.SystemSettings
{
    /// <summary>
    /// The 21CFR Part11 related settings.
    /// class holds 21 CFR Part-11 related settings.
    /// </summary>
    [Serializable]
    [LicenseProvider(typeof(SharedLicenseProvider))]
    public class Settings21Part11 : ModelBase
    {
        #region Member variables

        /// <summary>
        /// The auto log off time in minutes
        /// </summary>
        private int autoLogOffTime;

        /// <summary>
        /// The maximum number of allowed failed attempts
        /// </summary>
        private int maxNumberOfAllowedFailedAttempts;

        /// <summary>
        /// Enable CFR 21 Part 11 request
        /// </summary>
        private bool enableCFR21Part11;

        #endregion Member variables

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Settings21Part11"/> class.
        /// </summary>
        public Settings21Part11()
        {
            LicenseManager.Validate(typeof(Settings21Part11));
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the auto log off time, this defines the log off time value in minutes. 
        /// </summary>
        /// <value>The auto log off time.</value>
        [RangeValidator(0, RangeBoundaryType.Inclusive, Int32.MaxValue, RangeBoundaryType.Inclusive,
                        MessageTemplateResourceName = "Settings21Part11_AutoLogOffTime",
                        MessageTemplateResourceType = typeof(Messages))]
        public int AutoLogOffTime
        {
            get
            {
                return this.autoLogOffTime;
            }

            set
            {
                if (this.autoLogOffTime != value)
                {
                    this.autoLogOffTime = value;
                    this.OnPropertyChanged("AutoLogOffTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Max Number Of Allowed Failed Attempts.
        /// </summary>
        /// <value>The Max NUmber Of Allowed Failed Attempts.</value>
        [RangeValidator(0, RangeBoundaryType.Inclusive, Int32.MaxValue, RangeBoundaryType.Inclusive,
                        MessageTemplateResourceName = "Settings21Part11_MaxNumberOfAllowedFailedAttempts",
                        MessageTemplateResourceType = typeof(Messages))]
        public int MaxNumberOfAllowedFailedAttempts
        {
            get
            {
                return this.maxNumberOfAllowedFailedAttempts;
            }

            set
            {
                if (this.maxNumberOfAllowedFailedAttempts != value)
                {
                    this.maxNumberOfAllowedFailedAttempts = value;
                    this.OnPropertyChanged("MaxNumberOfAllowedFailedAttempts");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether[enable cFR21 Part11].
        /// </summary>
        /// <value><c>true</c> if [enable cFR21 Part11]; otherwise, <c>false</c>.</value>
        [SuppressMessage("Microsoft.Naming", "CA1709", Justification = "Casing CFR is allowed.")]
        public bool EnableCFR21Part11
        {
            get
            {
                return this.enableCFR21Part11;
            }

            set
            {
                if (this.enableCFR21Part11 != value)
                {
                    this.enableCFR21Part11 = value;
                    this.OnPropertyChanged("EnableCFR21Part11");
                }
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Creates a deep clone object.
        /// </summary>
        /// <returns>Settings21Part11</returns>
        public Settings21Part11 DeepClone()
        {
            return (Settings21Part11)this.Clone();
        }

        #endregion Methods
    }
}

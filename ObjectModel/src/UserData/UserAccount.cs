namespace Welrevia.ObjectModel.Models.UserData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.ObjectModel.Resources;

    /// <summary>
    /// The account of a user: the user identifier, the role and the password.
    /// </summary>
    [Serializable]
    public class UserAccount : ModelBase
    {
        private string userId;
        private string userRole;
        private string firstName;
        private string lastName;
        private string passwordHash;
        private ActivationStatus activationStatus = ActivationStatus.Activated;
        private List<RunMode> modes = new List<RunMode>();
        private bool allowPrivateSettings;
        private bool maySkipConfirmationOfRunChecks;
        private DateTime creationDateTime;
        private DateTime lastModificationDateTime;
        private DateTime lastPasswordChangeDateTime;
        private int failedLogOnAttempts;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserAccount"/> class.
        /// </summary>
        public UserAccount()
        {
        }

        /// <summary>
        /// Gets or sets the user identifier.
        /// </summary>
        public string UserId
        {
            get { return this.userId; }

            set
            {
                if (this.userId != value)
                {
                    this.userId = value;
                    this.OnPropertyChanged("UserId");
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the user role.
        /// </summary>
        public string UserRole
        {
            get { return this.userRole; }

            set
            {
                if (this.userRole != value)
                {
                    this.userRole = value;
                    this.OnPropertyChanged("UserRole");
                }
            }
        }

        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        public string FirstName
        {
            get { return this.firstName; }

            set
            {
                if (this.firstName != value)
                {
                    this.firstName = value;
                    this.OnPropertyChanged("FirstName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        public string LastName
        {
            get { return this.lastName; }

            set
            {
                if (this.lastName != value)
                {
                    this.lastName = value;
                    this.OnPropertyChanged("LastName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the hash of the password (salted SHA-256, Base64).
        /// </summary>
        public string PasswordHash
        {
            get { return this.passwordHash; }

            set
            {
                if (this.passwordHash != value)
                {
                    this.passwordHash = value;
                    this.OnPropertyChanged("PasswordHash");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the account may log on.
        /// </summary>
        public ActivationStatus ActivationStatus
        {
            get { return this.activationStatus; }

            set
            {
                if (this.activationStatus != value)
                {
                    this.activationStatus = value;
                    this.OnPropertyChanged("ActivationStatus");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user may use private settings.
        /// </summary>
        public bool AllowPrivateSettings
        {
            get { return this.allowPrivateSettings; }

            set
            {
                if (this.allowPrivateSettings != value)
                {
                    this.allowPrivateSettings = value;
                    this.OnPropertyChanged("AllowPrivateSettings");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user may skip the confirmation of the run checks.
        /// </summary>
        public bool MaySkipConfirmationOfRunChecks
        {
            get { return this.maySkipConfirmationOfRunChecks; }

            set
            {
                if (this.maySkipConfirmationOfRunChecks != value)
                {
                    this.maySkipConfirmationOfRunChecks = value;
                    this.OnPropertyChanged("MaySkipConfirmationOfRunChecks");
                }
            }
        }

        /// <summary>
        /// Gets or sets the creation time.
        /// </summary>
        public DateTime CreationDateTime
        {
            get { return this.creationDateTime; }

            set
            {
                if (this.creationDateTime != value)
                {
                    this.creationDateTime = value;
                    this.OnPropertyChanged("CreationDateTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets the time of the last change.
        /// </summary>
        public DateTime LastModificationDateTime
        {
            get { return this.lastModificationDateTime; }

            set
            {
                if (this.lastModificationDateTime != value)
                {
                    this.lastModificationDateTime = value;
                    this.OnPropertyChanged("LastModificationDateTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets the time the password was last changed.
        /// </summary>
        public DateTime LastPasswordChangeDateTime
        {
            get { return this.lastPasswordChangeDateTime; }

            set
            {
                if (this.lastPasswordChangeDateTime != value)
                {
                    this.lastPasswordChangeDateTime = value;
                    this.OnPropertyChanged("LastPasswordChangeDateTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets the number of failed log-on attempts since the last successful one.
        /// </summary>
        public int FailedLogOnAttempts
        {
            get { return this.failedLogOnAttempts; }

            set
            {
                if (this.failedLogOnAttempts != value)
                {
                    this.failedLogOnAttempts = value;
                    this.OnPropertyChanged("FailedLogOnAttempts");
                }
            }
        }

        /// <summary>
        /// Gets the run modes the user may work in.
        /// </summary>
        public List<RunMode> Modes
        {
            get { return this.modes; }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="UserAccount"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public UserAccount DeepClone()
        {
            return (UserAccount)this.Clone();
        }

        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);
            if (string.IsNullOrEmpty(this.UserRole))
            {
                results.AddResult(new ValidationResult(Messages.UserAccount_EmptyUserRole, this, "UserRole", string.Empty, null));
            }

            if (this.Modes.Distinct().Count() != this.Modes.Count)
            {
                results.AddResult(new ValidationResult(Messages.UserAccount_UniqueModeInModes, this, "Modes", string.Empty, null));
            }
        }
    }
}

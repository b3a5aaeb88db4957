namespace Welrevia.ObjectModel.Models.UserData
{
    using System;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Resources;

    /// <summary>
    /// The account of a user: the user identifier, the role and the password.
    /// </summary>
    [Serializable]
    public class UserAccount : ModelBase
    {
        private string userId;
        private string userRole;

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
        }
    }
}

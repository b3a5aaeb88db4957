namespace Welrevia.ObjectModel.Models.UserData
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// A password as the user entered it.
    /// </summary>
    [Serializable]
    public class PasswordClass : ModelBase
    {
        private string password;

        /// <summary>
        /// Initializes a new instance of the <see cref="PasswordClass"/> class.
        /// </summary>
        public PasswordClass()
        {
        }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        public string Password
        {
            get { return this.password; }

            set
            {
                if (this.password != value)
                {
                    this.password = value;
                    this.OnPropertyChanged("Password");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="PasswordClass"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public PasswordClass DeepClone()
        {
            return (PasswordClass)this.Clone();
        }
    }
}

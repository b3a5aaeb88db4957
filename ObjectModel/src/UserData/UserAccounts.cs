namespace Welrevia.ObjectModel.Models.UserData
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.Utility.Collections;

    /// <summary>
    /// The accounts of all users.
    /// </summary>
    [Serializable]
    public class UserAccounts : ModelBase, IPersistable
    {
        /// <summary>
        /// The descriptor key of the name.
        /// </summary>
        public const string NameKey = "Name";

        private string name;
        private readonly WelreviaObservableList<UserAccount> accounts;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserAccounts"/> class.
        /// </summary>
        public UserAccounts()
        {
            this.accounts = new WelreviaObservableList<UserAccount>(new List<UserAccount>());
        }

        /// <summary>
        /// Gets or sets the name of the persisted accounts.
        /// </summary>
        public string Name
        {
            get { return this.name; }

            set
            {
                if (this.name != value)
                {
                    this.name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Gets the accounts.
        /// </summary>
        public WelreviaObservableList<UserAccount> Accounts
        {
            get { return this.accounts; }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="UserAccounts"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public UserAccounts DeepClone()
        {
            return (UserAccounts)this.Clone();
        }

        /// <summary>
        /// Gets the descriptor of the accounts.
        /// </summary>
        /// <returns>The descriptor with the name.</returns>
        public EntityDescriptor GetDescriptor()
        {
            EntityDescriptor descriptor = new EntityDescriptor();
            descriptor.LogicalKeys.Add(new DescriptorEntry { DescriptorKey = NameKey, DescriptorValue = this.Name });
            return descriptor;
        }

        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);
            foreach (UserAccount account in this.Accounts)
            {
                results.AddAllResults(account.Validate());
            }
        }
    }
}

namespace Welrevia.ObjectModel.Models.UserData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Resources;

    /// <summary>
    /// A user role: the permissions of its users and how long their passwords last.
    /// </summary>
    [Serializable]
    public class UserRole : ModelBase, IPersistable
    {
        /// <summary>
        /// The descriptor key of the name.
        /// </summary>
        public const string NameKey = "Name";

        private string name;
        private int passwordExpirationDuration;
        private bool isCustomerRole;
        private List<RolePermission> permissions = new List<RolePermission>();

        /// <summary>
        /// Initializes a new instance of the <see cref="UserRole"/> class.
        /// </summary>
        public UserRole()
        {
            this.passwordExpirationDuration = 90;
        }

        /// <summary>
        /// Gets or sets the name of the role.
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
        /// Gets or sets the days after which a password expires.
        /// </summary>
        [RangeValidator(1, RangeBoundaryType.Inclusive, 90, RangeBoundaryType.Inclusive, MessageTemplateResourceName = "UserRole_PasswordExpirationDuration", MessageTemplateResourceType = typeof(Messages))]
        public int PasswordExpirationDuration
        {
            get { return this.passwordExpirationDuration; }

            set
            {
                if (this.passwordExpirationDuration != value)
                {
                    this.passwordExpirationDuration = value;
                    this.OnPropertyChanged("PasswordExpirationDuration");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the role is one of the customer's roles (rather than a service role),
        /// which any user manager may assign.
        /// </summary>
        public bool IsCustomerRole
        {
            get { return this.isCustomerRole; }

            set
            {
                if (this.isCustomerRole != value)
                {
                    this.isCustomerRole = value;
                    this.OnPropertyChanged("IsCustomerRole");
                }
            }
        }

        /// <summary>
        /// Gets the permissions of the role.
        /// </summary>
        public List<RolePermission> Permissions
        {
            get { return this.permissions; }
        }

        /// <summary>
        /// Gets the grants of the role on a permission object.
        /// </summary>
        /// <param name="permissionObject">The permission object.</param>
        /// <returns>The grants; 0 when the role has none.</returns>
        public GrantType GetGrant(PermissionObject permissionObject)
        {
            return this.permissions.Where(p => p.PermissionObject == permissionObject).Aggregate((GrantType)0, (grant, p) => grant | p.Grant);
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="UserRole"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public UserRole DeepClone()
        {
            return (UserRole)this.Clone();
        }

        /// <summary>
        /// Gets the descriptor of the role.
        /// </summary>
        /// <returns>The descriptor with the name.</returns>
        public EntityDescriptor GetDescriptor()
        {
            EntityDescriptor descriptor = new EntityDescriptor();
            descriptor.LogicalKeys.Add(new DescriptorEntry { DescriptorKey = NameKey, DescriptorValue = this.Name });
            return descriptor;
        }
    }
}

namespace Welrevia.CommonServices.Users
{
    using System.Collections.Generic;
    using System.Linq;
    using Unity;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.UserData;

    /// <summary>
    /// The user roles, one signed file per role. When no role exists (first run) the roles shipped with the
    /// program (Data/UserRoles.xml) are saved.
    /// </summary>
    public class UserRoleService : IUserRoleService
    {
        private readonly IUnityContainer container;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserRoleService"/> class.
        /// </summary>
        /// <param name="container">The container that holds the persistence service.</param>
        public UserRoleService(IUnityContainer container)
        {
            this.container = container;
        }

        private IPersistenceService Persistence
        {
            get { return this.container.Resolve<IPersistenceService>(); }
        }

        /// <inheritdoc />
        public UserRole GetUserRoleByName(string userRoleName)
        {
            if (!this.Persistence.IsFileExists(EntityType.UserRole, userRoleName))
            {
                this.LoadRoleDescriptors();
            }

            return this.Persistence.IsFileExists(EntityType.UserRole, userRoleName)
                ? (UserRole)this.Persistence.Load(EntityType.UserRole, userRoleName, true)
                : null;
        }

        /// <inheritdoc />
        public List<string> GetUserRoleNames()
        {
            return this.LoadRoleDescriptors().Keys.OrderBy(name => name).ToList();
        }

        /// <summary>
        /// Gets the roles that a user of the role may give: all roles when it may edit the service roles, else the
        /// customer's roles.
        /// </summary>
        /// <param name="userRoleName">The role of the editing user.</param>
        /// <returns>The names of the roles.</returns>
        public List<string> GetUserRoleNamesEditableByUserRole(string userRoleName)
        {
            UserRole editor = this.GetUserRoleByName(userRoleName);
            if (editor == null)
            {
                return new List<string>();
            }

            bool editsAll = (editor.GetGrant(PermissionObject.CanEditNonCustomerRoles) & GrantType.BinaryPermissionTrue) != 0;
            return this.GetUserRoleNames().Where(name => editsAll || this.GetUserRoleByName(name).IsCustomerRole).ToList();
        }

        /// <summary>
        /// Lists the stored roles; when there is none, saves the roles shipped with the program first.
        /// </summary>
        private Dictionary<string, EntityDescriptor> LoadRoleDescriptors()
        {
            Dictionary<string, EntityDescriptor> roles = this.Persistence.LoadDescriptors(EntityType.UserRole, new List<EntityDescriptor>());
            if (roles.Count > 0)
            {
                return roles;
            }

            foreach (UserRole role in ShippedData.Load<List<UserRole>>("UserRoles.xml"))
            {
                this.Persistence.Save(EntityType.UserRole, role, role.Name, false);
            }

            return this.Persistence.LoadDescriptors(EntityType.UserRole, new List<EntityDescriptor>());
        }
    }
}

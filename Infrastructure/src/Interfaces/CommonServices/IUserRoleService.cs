/*
 * Declares lookup of a user role by name, of all role names, and of the role names that a given
 * role may edit.
 */
using System.Collections.Generic;
using Welrevia.ObjectModel.Models.UserData;

namespace Welrevia.Infrastructure.Interfaces.CommonServices
{
    public interface IUserRoleService : IService
    {
        UserRole GetUserRoleByName(string userRoleName);

        List<string> GetUserRoleNames();

        List<string> GetUserRoleNamesEditableByUserRole(string userRoleName);
    }


}

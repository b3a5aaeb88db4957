/*
 * Declares user account management: authentication by plain string or PasswordClass, loading,
 * saving and deleting accounts, logover and password expiry checks, and new password validation.
 */
using System.Collections.Generic;
using Welrevia.ObjectModel.Models.UserData;

namespace Welrevia.Infrastructure.Interfaces.CommonServices
{
    public interface IUserManagerService : IService
    {
        bool AuthenticateUser(string userName, string password);

        bool AuthenticateUser(string userName, PasswordClass passwordInstance);

        void DeleteUser(string userName);

        List<UserAccount> LoadAllUsers();

        UserAccount LoadUserAccountByName(string userName);

        List<UserAccount> LoadAllUsersEditableByUserAccount(string userName);

        void SaveUser(UserAccount userAccount);

        bool UserCanLogover(string newUser, string currentUser);

        bool HasUserAccountPasswordExpired(string userName);

        /// <summary>
        /// Saves the whole UserAccounts collection, while SaveUser takes one account.
        /// </summary>
        void Save(UserAccounts userAccounts);

        UserAccounts GetUserAccounts();

        /// <summary>
        /// Returns a string rather than a bool, and takes a flag for blank passwords on existing
        /// users.
        /// </summary>
        string ValidateNewPasswordForUserAccount(UserAccount userAccount, PasswordClass newPassword,
            bool isBlankPasswordAllowedForExistingUser);

        string UpdateUserAccountIfValidNewPassword(UserAccount userAccount, PasswordClass newPassword);
    }
}

namespace Welrevia.CommonServices.Users
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using Unity;
    using Welrevia.CommonServices.Resources;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Internationalization;

    /// <summary>
    /// The user accounts, kept together in one signed file (the user file). When there is none (first run) the
    /// user file shipped with the program (Data/UserAccounts.xml) is saved: it lets the administrator log on
    /// once, with a password that must then be changed. Passwords are kept as salted SHA-256 hashes.
    /// </summary>
    public class UserManagerService : IUserManagerService
    {
        /// <summary>
        /// The name of the user file.
        /// </summary>
        internal const string UserAccountsName = "UserAccounts";

        /// <summary>
        /// The shortest password allowed.
        /// </summary>
        private const int MinimumPasswordLength = 4;

        private readonly IUnityContainer container;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserManagerService"/> class.
        /// </summary>
        /// <param name="container">The container that holds the persistence and role services.</param>
        public UserManagerService(IUnityContainer container)
        {
            this.container = container;
        }

        private IPersistenceService Persistence
        {
            get { return this.container.Resolve<IPersistenceService>(); }
        }

        private IUserRoleService Roles
        {
            get { return this.container.Resolve<IUserRoleService>(); }
        }

        /// <summary>
        /// Computes the hash under which a password is kept.
        /// </summary>
        /// <param name="userId">The user the password belongs to (the salt).</param>
        /// <param name="password">The password.</param>
        /// <returns>The hash, Base64.</returns>
        public static string HashPassword(string userId, string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes((userId ?? string.Empty).ToUpperInvariant() + ":" + (password ?? string.Empty))));
            }
        }

        /// <inheritdoc />
        public bool AuthenticateUser(string userName, string password)
        {
            UserAccount account = this.LoadUserAccountByName(userName);
            return account != null && account.PasswordHash == HashPassword(account.UserId, password);
        }

        /// <inheritdoc />
        public bool AuthenticateUser(string userName, PasswordClass passwordInstance)
        {
            return passwordInstance != null && this.AuthenticateUser(userName, passwordInstance.Password);
        }

        /// <inheritdoc />
        public void DeleteUser(string userName)
        {
            UserAccounts accounts = this.GetUserAccounts();
            UserAccount account = accounts.Accounts.FirstOrDefault(a => IsUser(a, userName));
            if (account == null)
            {
                throw new WelreviaUserException(StringFormatter.Format(Messages.UserManagerService_UnknownUser, userName));
            }

            accounts.Accounts.Remove(account);
            this.Save(accounts);
        }

        /// <inheritdoc />
        public List<UserAccount> LoadAllUsers()
        {
            return this.GetUserAccounts().Accounts.ToList();
        }

        /// <inheritdoc />
        public UserAccount LoadUserAccountByName(string userName)
        {
            return this.GetUserAccounts().Accounts.FirstOrDefault(a => IsUser(a, userName));
        }

        /// <inheritdoc />
        public List<UserAccount> LoadAllUsersEditableByUserAccount(string userName)
        {
            UserAccount editor = this.LoadUserAccountByName(userName);
            if (editor == null)
            {
                return new List<UserAccount>();
            }

            List<string> roles = this.Roles.GetUserRoleNamesEditableByUserRole(editor.UserRole);
            return this.LoadAllUsers().Where(a => roles.Contains(a.UserRole)).ToList();
        }

        /// <summary>
        /// Adds the account or replaces the account with its user id; keeps the creation and change times.
        /// </summary>
        /// <param name="userAccount">The account.</param>
        public void SaveUser(UserAccount userAccount)
        {
            UserAccounts accounts = this.GetUserAccounts();
            UserAccount existing = accounts.Accounts.FirstOrDefault(a => IsUser(a, userAccount.UserId));
            userAccount.LastModificationDateTime = DateTime.Now;
            if (existing == null)
            {
                userAccount.CreationDateTime = userAccount.LastModificationDateTime;
                accounts.Accounts.Add(userAccount);
            }
            else
            {
                userAccount.CreationDateTime = existing.CreationDateTime;
                accounts.Accounts[accounts.Accounts.IndexOf(existing)] = userAccount;
            }

            this.Save(accounts);
        }

        /// <summary>
        /// Tells whether the new user may take over the session of the current user: the new user exists, is
        /// active and is another user.
        /// </summary>
        /// <param name="newUser">The user who logs over.</param>
        /// <param name="currentUser">The user of the session.</param>
        /// <returns>True when the log-over is allowed.</returns>
        public bool UserCanLogover(string newUser, string currentUser)
        {
            UserAccount account = this.LoadUserAccountByName(newUser);
            return account != null && account.ActivationStatus == ActivationStatus.Activated && !IsUser(account, currentUser);
        }

        /// <inheritdoc />
        public bool HasUserAccountPasswordExpired(string userName)
        {
            UserAccount account = this.LoadUserAccountByName(userName);
            UserRole role = account == null ? null : this.Roles.GetUserRoleByName(account.UserRole);
            return account != null && (role == null || account.LastPasswordChangeDateTime.AddDays(role.PasswordExpirationDuration) < DateTime.Now);
        }

        /// <inheritdoc />
        public void Save(UserAccounts userAccounts)
        {
            userAccounts.Name = UserAccountsName;
            this.Persistence.Save(EntityType.UserAccounts, userAccounts, UserAccountsName, true);
        }

        /// <inheritdoc />
        public UserAccounts GetUserAccounts()
        {
            if (!this.Persistence.IsFileExists(EntityType.UserAccounts, UserAccountsName))
            {
                this.Save(ShippedData.Load<UserAccounts>("UserAccounts.xml"));
            }

            return (UserAccounts)this.Persistence.Load(EntityType.UserAccounts, UserAccountsName, true);
        }

        /// <summary>
        /// Checks a new password of an account.
        /// </summary>
        /// <param name="userAccount">The account.</param>
        /// <param name="newPassword">The new password.</param>
        /// <param name="isBlankPasswordAllowedForExistingUser">Whether an existing user may keep the password by leaving it blank.</param>
        /// <returns>Why the password is refused, or an empty text when it may be used.</returns>
        public string ValidateNewPasswordForUserAccount(UserAccount userAccount, PasswordClass newPassword, bool isBlankPasswordAllowedForExistingUser)
        {
            string password = newPassword == null ? null : newPassword.Password;
            bool exists = this.LoadUserAccountByName(userAccount.UserId) != null;
            if (string.IsNullOrEmpty(password))
            {
                return exists && isBlankPasswordAllowedForExistingUser ? string.Empty : Messages.UserManagerService_EmptyPassword;
            }

            if (password.Length < MinimumPasswordLength)
            {
                return StringFormatter.Format(Messages.UserManagerService_PasswordTooShort, MinimumPasswordLength);
            }

            if (userAccount.PasswordHash == HashPassword(userAccount.UserId, password))
            {
                return Messages.UserManagerService_SamePassword;
            }

            return string.Empty;
        }

        /// <summary>
        /// Sets a new password of an account and saves it, when the password may be used.
        /// </summary>
        /// <param name="userAccount">The account.</param>
        /// <param name="newPassword">The new password.</param>
        /// <returns>Why the password is refused, or an empty text when it was set.</returns>
        public string UpdateUserAccountIfValidNewPassword(UserAccount userAccount, PasswordClass newPassword)
        {
            string error = this.ValidateNewPasswordForUserAccount(userAccount, newPassword, false);
            if (error.Length == 0)
            {
                userAccount.PasswordHash = HashPassword(userAccount.UserId, newPassword.Password);
                userAccount.LastPasswordChangeDateTime = DateTime.Now;
                userAccount.FailedLogOnAttempts = 0;
                this.SaveUser(userAccount);
            }

            return error;
        }

        private static bool IsUser(UserAccount account, string userName)
        {
            return string.Equals(account.UserId, userName, StringComparison.OrdinalIgnoreCase);
        }
    }
}

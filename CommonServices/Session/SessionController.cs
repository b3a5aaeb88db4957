namespace Welrevia.CommonServices.Session
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Practices.Composite.Events;
    using Unity;
    using Welrevia.Infrastructure.Events;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Utility;
    using Welrevia.Utility.Internationalization;

    /// <summary>
    /// The session: who is logged on, in which run mode, with which permissions (from the user's role), since
    /// when and how long without activity. It publishes <see cref="SessionStartedEvent"/>,
    /// <see cref="SessionEndingEvent"/>, <see cref="SessionFinishedEvent"/> and <see cref="LogoverEvent"/>.
    /// </summary>
    public class SessionController : ISessionController
    {
        private readonly IUnityContainer container;

        private UserAccount currentUser;

        private UserRole currentRole;

        private RunMode currentRunMode;

        private string sessionId;

        private DateTime? logOnDateTime;

        private DateTime lastActivity;

        private string lastImportExperimentDirectory;

        private string lastExportExperimentDirectory;

        /// <summary>
        /// Initializes a new instance of the <see cref="SessionController"/> class.
        /// </summary>
        /// <param name="container">The container that holds the user, role, settings and persistence services and the event aggregator.</param>
        public SessionController(IUnityContainer container)
        {
            this.container = container;
        }

        private IUserManagerService Users
        {
            get { return this.container.Resolve<IUserManagerService>(); }
        }

        private IEventAggregator EventAggregator
        {
            get { return this.container.Resolve<IEventAggregator>(); }
        }

        /// <summary>
        /// Checks a user's credentials: the user exists, is active and not locked by too many failed attempts,
        /// the password is right, the role exists and the password has not expired. A wrong password counts as a
        /// failed attempt; a right one clears the count.
        /// </summary>
        /// <param name="userName">The user.</param>
        /// <param name="password">The password.</param>
        /// <returns>The result.</returns>
        public AuthenticationReturnResult CheckAuthentication(string userName, PasswordClass password)
        {
            IUserManagerService users = this.Users;
            UserAccount account = users.LoadUserAccountByName(userName);
            if (account == null)
            {
                return Result(AuthenticationResult.UserNotFound);
            }

            UserRole role = this.container.Resolve<IUserRoleService>().GetUserRoleByName(account.UserRole);
            bool ignoresAttempts = role != null && (role.GetGrant(PermissionObject.IgnoreMaxLogOnAttemps) & GrantType.BinaryPermissionTrue) != 0;
            int maxAttempts = this.GetMaxNumberOfAllowedFailedAttempts();
            if (account.ActivationStatus != ActivationStatus.Activated || (!ignoresAttempts && maxAttempts > 0 && account.FailedLogOnAttempts >= maxAttempts))
            {
                return Result(AuthenticationResult.UserIsLocked);
            }

            if (!users.AuthenticateUser(account.UserId, password))
            {
                account.FailedLogOnAttempts++;
                users.SaveUser(account);
                return Result(AuthenticationResult.PasswordWrong);
            }

            if (account.FailedLogOnAttempts != 0)
            {
                account.FailedLogOnAttempts = 0;
                users.SaveUser(account);
            }

            if (role == null)
            {
                return Result(AuthenticationResult.UserRoleNotFound);
            }

            return users.HasUserAccountPasswordExpired(account.UserId)
                ? Result(AuthenticationResult.PasswordExpired)
                : Result(AuthenticationResult.AuthenticationSuccessful);
        }

        /// <summary>
        /// Creates an authentication result whose message is the display text of the result.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <returns>The result with its message.</returns>
        private static AuthenticationReturnResult Result(AuthenticationResult result)
        {
            return new AuthenticationReturnResult(result, new EnumTranslator<AuthenticationResult>().Translate(result).Translation);
        }

        /// <inheritdoc />
        public string GetCurrentUserName()
        {
            return this.currentUser == null ? null : this.currentUser.UserId;
        }

        /// <inheritdoc />
        public RunMode GetCurrentRunMode()
        {
            return this.currentRunMode;
        }

        /// <inheritdoc />
        public string GetCurrentSessionId()
        {
            return this.sessionId;
        }

        /// <inheritdoc />
        public List<RunMode> GetModesForUserName(string name)
        {
            UserAccount account = this.Users.LoadUserAccountByName(name);
            return account == null ? new List<RunMode>() : account.Modes.ToList();
        }

        /// <inheritdoc />
        public bool HasBinaryPermission(PermissionObject permissionObject)
        {
            return this.currentRole != null && (this.currentRole.GetGrant(permissionObject) & GrantType.BinaryPermissionTrue) != 0;
        }

        /// <inheritdoc />
        public bool HasCrudePermission(PermissionObject permissionObject, GrantType grantType)
        {
            return this.currentRole != null && (this.currentRole.GetGrant(permissionObject) & grantType) == grantType;
        }

        /// <inheritdoc />
        public bool CanSkipConfirmationOfRunChecks()
        {
            return this.currentUser != null && this.currentUser.MaySkipConfirmationOfRunChecks;
        }

        /// <inheritdoc />
        public string GetLastImportExperimentDirectory()
        {
            return this.lastImportExperimentDirectory;
        }

        /// <inheritdoc />
        public void SetLastImportExperimentDirectory(string directory)
        {
            this.lastImportExperimentDirectory = directory;
        }

        /// <inheritdoc />
        public string GetLastExportExperimentDirectory()
        {
            return this.lastExportExperimentDirectory;
        }

        /// <inheritdoc />
        public void SetLastExportExperimentDirectory(string directory)
        {
            this.lastExportExperimentDirectory = directory;
        }

        /// <summary>
        /// Logs a user on in a run mode when the credentials are right and the user may work in that mode; a user
        /// whose account allows private settings gets them, a copy of the global ones, at the first log-on.
        /// </summary>
        /// <param name="userName">The user.</param>
        /// <param name="password">The password.</param>
        /// <param name="mode">The run mode.</param>
        /// <returns>The result.</returns>
        public AuthenticationReturnResult StartNewSession(string userName, PasswordClass password, RunMode mode)
        {
            AuthenticationReturnResult result = this.CheckAuthentication(userName, password);
            if (result.Result != AuthenticationResult.AuthenticationSuccessful)
            {
                return result;
            }

            if (!this.GetModesForUserName(userName).Contains(mode))
            {
                return Result(AuthenticationResult.ModeNotAllowed);
            }

            this.SetUser(userName);
            this.currentRunMode = mode;
            this.sessionId = Guid.NewGuid().ToString();
            this.logOnDateTime = DateTime.Now;
            this.ResetTimeoutCounter();
            this.InitializeUserData();
            this.EventAggregator.GetEvent<SessionStartedEvent>().Publish(EmptyEventArgument.Empty);
            return result;
        }

        /// <inheritdoc />
        public bool EndSession()
        {
            if (this.currentUser == null)
            {
                return false;
            }

            this.EventAggregator.GetEvent<SessionEndingEvent>().Publish(EmptyEventArgument.Empty);
            this.currentUser = null;
            this.currentRole = null;
            this.sessionId = null;
            this.logOnDateTime = null;
            this.EventAggregator.GetEvent<SessionFinishedEvent>().Publish(EmptyEventArgument.Empty);
            return true;
        }

        /// <summary>
        /// Lets another user take over the session, in the same run mode.
        /// </summary>
        /// <param name="userName">The new user.</param>
        /// <param name="password">The new user's password.</param>
        /// <returns>The result.</returns>
        public AuthenticationReturnResult ChangeCurrentUser(string userName, PasswordClass password)
        {
            AuthenticationReturnResult result = this.CheckAuthentication(userName, password);
            if (result.Result != AuthenticationResult.AuthenticationSuccessful)
            {
                return result;
            }

            if (!this.Users.UserCanLogover(userName, this.GetCurrentUserName()) || !this.GetModesForUserName(userName).Contains(this.currentRunMode))
            {
                return Result(AuthenticationResult.LogoverNotAllowed);
            }

            this.SetUser(userName);
            this.logOnDateTime = DateTime.Now;
            this.ResetTimeoutCounter();
            this.InitializeUserData();
            this.EventAggregator.GetEvent<LogoverEvent>().Publish(EmptyEventArgument.Empty);
            return result;
        }

        /// <summary>
        /// Tells whether a user is logged on and has not been inactive longer than the auto log-off time.
        /// </summary>
        /// <returns>True when the session is active.</returns>
        public bool SessionIsActive()
        {
            if (this.currentUser == null)
            {
                return false;
            }

            int autoLogOffMinutes = this.GetSettings21Part11(s => s.AutoLogOffTime);
            return autoLogOffMinutes <= 0 || DateTime.Now - this.lastActivity < TimeSpan.FromMinutes(autoLogOffMinutes);
        }

        /// <inheritdoc />
        public void ResetTimeoutCounter()
        {
            this.lastActivity = DateTime.Now;
        }

        /// <inheritdoc />
        public DateTime? GetLogOnDateTime()
        {
            return this.logOnDateTime;
        }

        private void SetUser(string userName)
        {
            this.currentUser = this.Users.LoadUserAccountByName(userName);
            this.currentRole = this.container.Resolve<IUserRoleService>().GetUserRoleByName(this.currentUser.UserRole);
        }

        /// <summary>
        /// Prepares the data of the user who has just logged on: the user-specific folder, and the private settings
        /// when the account allows them.
        /// </summary>
        private void InitializeUserData()
        {
            this.container.Resolve<IPersistenceService>().InitializeUserSpecificPath();
            if (this.currentUser.AllowPrivateSettings)
            {
                this.container.Resolve<ISystemSettingsService>().InitializePrivateSettings();
            }
        }

        private int GetMaxNumberOfAllowedFailedAttempts()
        {
            return this.GetSettings21Part11(s => s.MaxNumberOfAllowedFailedAttempts);
        }

        private int GetSettings21Part11(Func<Settings21Part11, int> value)
        {
            Settings settings = this.container.IsRegistered<ISystemSettingsService>() ? this.container.Resolve<ISystemSettingsService>().GetSettings() : null;
            return settings == null || settings.Settings21Part11 == null ? 0 : value(settings.Settings21Part11);
        }
    }
}

/*
 * Declares the session contract: checking credentials, starting, ending and switching the user of
 * a session, querying the current user, run mode and session id, permission checks, remembered
 * import and export directories, and resetting the timeout.
 */
using System;
using System.Collections.Generic;
using Welrevia.ObjectModel.Models.UserData;
using Welrevia.ObjectModel.Models.Utilities;

namespace Welrevia.Infrastructure.Interfaces.CommonServices
{
    public interface ISessionController : IService
    {
        AuthenticationReturnResult CheckAuthentication(string userName, PasswordClass password);

        string GetCurrentUserName();

        RunMode GetCurrentRunMode();

        string GetCurrentSessionId();

        List<RunMode> GetModesForUserName(string name);

        bool HasBinaryPermission(PermissionObject permissionObject);

        bool HasCrudePermission(PermissionObject permissionObject, GrantType grantType);

        bool CanSkipConfirmationOfRunChecks();

        string GetLastImportExperimentDirectory();

        void SetLastImportExperimentDirectory(string directory);

        string GetLastExportExperimentDirectory();

        void SetLastExportExperimentDirectory(string directory);

        /// <summary>
        /// Takes a RunMode along with the credentials, while ChangeCurrentUser takes only the
        /// credentials.
        /// </summary>
        AuthenticationReturnResult StartNewSession(string userName, PasswordClass password, RunMode mode);

        bool EndSession();

        AuthenticationReturnResult ChangeCurrentUser(string userName, PasswordClass password);

        bool SessionIsActive();

        void ResetTimeoutCounter();

        /// <summary>
        /// Nullable, so callers must handle a missing log-on time.
        /// </summary>
        DateTime? GetLogOnDateTime();
    }

    
}

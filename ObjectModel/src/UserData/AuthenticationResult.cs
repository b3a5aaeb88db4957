using Welrevia.Utility;
using Welrevia.Utility.Internationalization;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.UserData
{
    /// <summary>
    /// Results of authentication. This enumeration is required to differentiate between the different kinds of 
    /// results, which can be returned, when a user tries to logon to the application.
    /// </summary>
    public enum AuthenticationResult
    {
        /// <summary>
        /// The password is correct and the user has been successfully logged on.
        /// </summary>
        [EnumDisplayName("Str_AuthenticationResult_AuthenticationSuccessful", typeof(Messages))]
        AuthenticationSuccessful,
        
        /// <summary>
        /// The user is already logged on and is not allowed to log on again.
        /// </summary>
        [EnumDisplayName("Str_AuthenticationResult_LogoverNotAllowed", typeof(Messages))]
        LogoverNotAllowed,
        
        /// <summary>
        /// The user account appears to be locked and it is not allowed to log on.
        /// </summary>
        [EnumDisplayName("Str_AuthenticationResult_UserIsLocked", typeof(Messages))]
        UserIsLocked,
        
        /// <summary>
        /// The password is wrong and user is not allowed to log on.
        /// </summary>
        [EnumDisplayName("Str_AuthenticationResult_PasswordWrong", typeof(Messages))]
        PasswordWrong,
        
        /// <summary>
        /// The user does not exit.
        /// </summary>
        [EnumDisplayName("Str_AuthenticationResult_UserNotFound", typeof(Messages))]
        UserNotFound,
        
        /// <summary>
        /// The operating mode is not allowed to login by this user role.
        /// </summary>
        [EnumDisplayName("Str_AuthenticationResult_ModeNotAllowed", typeof(Messages))]
        ModeNotAllowed,

        /// <summary>
        /// The user role is not found in the database.
        /// </summary>
        [EnumDisplayName("Str_AuthenticationResult_UserRoleNotFound", typeof(Messages))]
        UserRoleNotFound,

        /// <summary>
        /// The user's password is expired and has to be changed.
        /// </summary>
        [EnumDisplayName("Str_AuthenticationResult_PasswordExpired", typeof(Messages))]
        PasswordExpired
    }
}

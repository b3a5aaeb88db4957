using Welrevia.Utility;
using Welrevia.Utility.Internationalization;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.UserData
{
    /// <summary>
    /// An enumaration holding the two valid status of user.
    /// </summary>
    ///<UsedImplicitly />
    public enum ActivationStatus
    {
        /// <summary>
        /// The user is deactivated. A deactivated user cannot be used for login.
        /// </summary>
        [EnumDisplayName("Str_ActivationStatus_Deactivated", typeof(Messages))]
        Deactivated = 0,

        /// <summary>
        /// The user is activated.
        /// </summary>
        [EnumDisplayName("Str_ActivationStatus_Activated", typeof(Messages))]
        Activated = 1,
    }
}

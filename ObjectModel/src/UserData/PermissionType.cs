using Welrevia.Utility;
using Welrevia.Utility.Internationalization;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.UserData
{
    /// <summary>
    /// An enumeration identifying the kind of permission. 
    /// </summary>
    public enum PermissionType
    {
        /// <summary>
        /// The permission type is crude, if a permission object can be addressed by grant types, 
        /// such as CREATE, READ, UPDATE, WRITE and DELETE.
        /// </summary>
        [EnumDisplayName("Str_PermissionType_CrudePermissionType", typeof(Messages))]
        CrudePermissionType,

        /// <summary>
        /// A permission type is binary, if a permission object have been set to true and false.
        /// </summary>
        [EnumDisplayName("Str_PermissionType_BinaryPermissionType", typeof(Messages))]
        BinaryPermissionType
    }

}

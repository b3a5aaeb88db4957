using System;
using System.Diagnostics.CodeAnalysis;
using Welrevia.Utility;
using Welrevia.Utility.Internationalization;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.UserData
{
    /// <summary>
    /// A permission type is used to indentify the privilege of a user.
    /// 
    /// This enumeration is a bitfield and can be combined with an or-operator.
    /// </summary>
    [Flags, SuppressMessage("Microsoft.Naming", "CA1714", Justification = "Singular for the enum GrantType is required [kjones/rmiller].")]
    public enum GrantType
    {
        /// <summary>
        /// A permission of create type allows to add new entities of an entity.
        /// </summary>
        [EnumDisplayName("Str_GrantType_Create", typeof(Messages))]
        Create = 1,

        /// <summary>
        /// A permission of read type allows to read entities of an entity type.
        /// </summary>
        [EnumDisplayName("Str_GrantType_Read", typeof(Messages))]
        Read = 2,

        /// <summary>
        /// A permission of update type allows to change the entity data.
        /// </summary>
        [EnumDisplayName("Str_GrantType_Update", typeof(Messages))]
        Update = 4,

        /// <summary>
        /// A permission of write type allows to save the curren entity context.
        /// </summary>
        Write = 8,

        /// <summary>
        /// A permission of delete type allows to delete an entity.
        /// </summary>
        [EnumDisplayName("Str_GrantType_Delete", typeof(Messages))]
        Delete = 16,

        /// <summary>
        /// A permission of execute type alows to execute a function. Functionality may also be triggered by
        /// user interface elements like menu or button.
        /// </summary>
        [EnumDisplayName("Str_GrantType_Execute", typeof(Messages))]
        Execute = 32,

        /// <summary>
        /// The binary permission of True is used to indicate that for a binary user permission the value True was set.
        /// </summary>
        [EnumDisplayName("Str_GrantType_BinaryPermissionTrue", typeof(Messages))]
        BinaryPermissionTrue = 64,

        /// <summary>
        /// The binary permission of False is used to indicate that for a binary user permission the value False was set.
        /// </summary>
        [EnumDisplayName("Str_GrantType_BinaryPermissionFalse", typeof(Messages))]
        BinaryPermissionFalse = 128
    }
}

namespace Welrevia.ObjectModel.Models.UserData
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// A permission of a user role: the grants on one permission object. A binary permission is granted with
    /// <see cref="GrantType.BinaryPermissionTrue"/>; a crude permission with the create/read/update/delete/execute flags.
    /// </summary>
    [Serializable]
    public class RolePermission
    {
        /// <summary>
        /// Gets or sets the permission object.
        /// </summary>
        [XmlAttribute]
        public PermissionObject PermissionObject { get; set; }

        /// <summary>
        /// Gets or sets the grants (flags).
        /// </summary>
        [XmlIgnore]
        public GrantType Grant { get; set; }

        /// <summary>
        /// Gets or sets the grants as a number, as they are kept in the XML files (GrantType combinations have no name).
        /// </summary>
        [XmlAttribute("Grant")]
        public int GrantValue
        {
            get { return (int)this.Grant; }
            set { this.Grant = (GrantType)value; }
        }
    }
}

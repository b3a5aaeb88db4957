namespace Welrevia.Profile
{
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// The descriptor keys that every electronic record of the profile module has.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Descriptor key of the name.
        /// </summary>
        public const string C_Name = ElectronicRecord.NameKey;

        /// <summary>
        /// Descriptor key of the IVD flag.
        /// </summary>
        public const string C_Ivd = ElectronicRecord.IvdKey;

        /// <summary>
        /// Descriptor key of the modification date.
        /// </summary>
        public const string C_ModificationDate = ElectronicRecord.ModificationDateKey;

        /// <summary>
        /// Descriptor key of the Ralsatra flag.
        /// </summary>
        public const string C_Ralsatra = ElectronicRecord.RalsatraKey;

        /// <summary>
        /// Descriptor key of the creation date.
        /// </summary>
        public const string C_CreationDate = ElectronicRecord.CreationDateKey;
    }
}

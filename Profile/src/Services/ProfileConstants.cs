namespace Welrevia.Profile
{
    using System.IO;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.Environment;

    /// <summary>
    /// The descriptor keys and path parts that the profile services use.
    /// </summary>
    public static class ProfileConstants
    {
        /// <summary>
        /// Separator between a folder and a file name.
        /// </summary>
        public static readonly string PathSeparator = Path.DirectorySeparatorChar.ToString();

        /// <summary>
        /// Descriptor key of the run mode of a cartridge type.
        /// </summary>
        public const string CartridgeTypeService_RunModeKey = CartridgeType.RunModeTypeKey;

        #region Interpolation profile descriptor keys

        /// <summary>Descriptor key of the interpolation profile's name.</summary>
        public const string PersistenceService_InterpolationProfileName = ElectronicRecord.NameKey;

        /// <summary>Descriptor key of the interpolation profile's IVD flag.</summary>
        public const string PersistenceService_InterpolationProfileIVD = ElectronicRecord.IvdKey;

        /// <summary>Descriptor key of the interpolation profile's modification date.</summary>
        public const string PersistenceService_InterpolationProfileModificationDate = ElectronicRecord.ModificationDateKey;

        /// <summary>Descriptor key of the interpolation profile's creation date.</summary>
        public const string PersistenceService_InterpolationProfileCreationDate = ElectronicRecord.CreationDateKey;

        /// <summary>Descriptor key of the interpolation profile's Ralsatra flag.</summary>
        public const string PersistenceService_InterpolationProfileRalsatraUsage = ElectronicRecord.RalsatraKey;

        #endregion

        #region Cartridge type descriptor keys

        /// <summary>Descriptor key of the cartridge type's name.</summary>
        public const string PersistenceService_CartridgeTypeName = ElectronicRecord.NameKey;

        /// <summary>Descriptor key of the cartridge type's IVD flag.</summary>
        public const string PersistenceService_CartridgeTypeIVD = ElectronicRecord.IvdKey;

        /// <summary>Descriptor key of the cartridge type's modification date.</summary>
        public const string PersistenceService_CartridgeTypeModificationDate = ElectronicRecord.ModificationDateKey;

        /// <summary>Descriptor key of the cartridge type's creation date.</summary>
        public const string PersistenceService_CartridgeTypeCreationDate = ElectronicRecord.CreationDateKey;

        /// <summary>Descriptor key of the cartridge type's Ralsatra flag.</summary>
        public const string PersistenceService_CartridgeTypeRalsatraUsage = ElectronicRecord.RalsatraKey;

        #endregion

        #region Binary peak definition table descriptor keys

        /// <summary>Descriptor key of the binary peak definition table's name.</summary>
        public const string PersistenceService_BinaryPeakDefinitionTableName = ElectronicRecord.NameKey;

        /// <summary>Descriptor key of the binary peak definition table's IVD flag.</summary>
        public const string PersistenceService_BinaryPeakDefinitionTableIVD = ElectronicRecord.IvdKey;

        /// <summary>Descriptor key of the binary peak definition table's modification date.</summary>
        public const string PersistenceService_BinaryPeakDefinitionTableModificationDate = ElectronicRecord.ModificationDateKey;

        /// <summary>Descriptor key of the binary peak definition table's creation date.</summary>
        public const string PersistenceService_BinaryPeakDefinitionTableCreationDate = ElectronicRecord.CreationDateKey;

        /// <summary>Descriptor key of the binary peak definition table's Ralsatra flag.</summary>
        public const string PersistenceService_BinaryPeakDefinitionTableRalsatraUsage = ElectronicRecord.RalsatraKey;

        #endregion

        #region Analysis profile descriptor keys

        /// <summary>Descriptor key of the analysis profile's name.</summary>
        public const string PersistenceService_AnalysisProfileName = ElectronicRecord.NameKey;

        /// <summary>Descriptor key of the analysis profile's IVD flag.</summary>
        public const string PersistenceService_AnalysisProfileIVD = ElectronicRecord.IvdKey;

        /// <summary>Descriptor key of the analysis profile's modification date.</summary>
        public const string PersistenceService_AnalysisProfileModificationDate = ElectronicRecord.ModificationDateKey;

        /// <summary>Descriptor key of the analysis profile's creation date.</summary>
        public const string PersistenceService_AnalysisProfileCreationDate = ElectronicRecord.CreationDateKey;

        /// <summary>Descriptor key of the analysis profile's Ralsatra flag.</summary>
        public const string PersistenceService_AnalysisProfileRalsatraUsage = ElectronicRecord.RalsatraKey;

        #endregion
    }
}

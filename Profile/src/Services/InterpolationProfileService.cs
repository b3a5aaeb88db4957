using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;

using Unity;
using Microsoft.Practices.Unity.InterceptionExtension;

using Welrevia.Infrastructure.Interfaces.CommonServices;
using Welrevia.Infrastructure.Interfaces.Profile;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.Environment;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.ObjectModel.Models.UserData;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.Profile.PrintLayout;
using Welrevia.Profile.Resources;
using Welrevia.Utility.Exceptions;

namespace Welrevia.Profile.Services
{
    #region Resharper Disable
    // ReSharper disable StyleCop.SA1201
    #endregion

    /// <summary>
    /// The InterpolationProfileService class manage the Interpolation profiles
    /// </summary>
    [LicenseProvider(typeof(ProfileLicenseProvider))]
    public class InterpolationProfileService : ProfileService<InterpolationProfile>, IInterpolationProfileService
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="InterpolationProfileService"/> class. 
        /// </summary>
        /// <param name="container">The container.</param>
        public InterpolationProfileService(IUnityContainer container)
            : base(container)
        {
            LicenseManager.Validate(typeof(InterpolationProfileService));
            ModuleGuard.Initialize();
        }
        #endregion

        #region Interface Implementation

        /// <summary>
        /// Create a new InterpolationProfile
        /// </summary>
        /// <returns>New InterpolationProfile.</returns>
        [TagAttribute("ServiceCall")]
        public virtual InterpolationProfile NewInterpolationProfile()
        {
            InterpolationProfile newProfile = new InterpolationProfile();

            if (CanCreateProfile())
            {
                newProfile.Name = GetDefaultName();
            }

            return newProfile;
        }

        /// <summary>
        /// Create Interpolation Profile print layout
        /// </summary>
        /// <param name="entity">entity to use
        /// </param>
        /// <param name="status">string to pass
        /// </param>
        public override void CreatePrintLayout(InterpolationProfile entity, string status)
        {
            throw new WelreviaProfileServiceException(Messages.InterpolationProfileIsNotPrinted);
        }

        /// <summary>
        /// Check if the object passed as parameter is the same as the persistent version
        /// </summary>
        /// <param name="objectToCompare">Object to compare
        /// </param>
        /// <returns>True if the object are identical</returns>
        public override bool IsEqualToPersistentVersion(InterpolationProfile objectToCompare)
        {
            // Get persistent profile
            if (!GetPersistenceService().IsFileExists(GetEntityType(), objectToCompare.Name))
            {
                // if the profile not exist => return false;
                return false;
            }

            InterpolationProfile persistentProfile = LoadProfile(objectToCompare.Name, false);

            return persistentProfile.DeepEquals(objectToCompare);
        }

        #endregion

    #region Protected methods

        /// <summary>
        /// Return the entity type
        /// </summary>
        /// <returns>
        /// The entity type (see EntityType enum)
        /// </returns>
        protected override EntityType GetEntityType()
        {
            return EntityType.InterpolationProfile;
        }

        /// <summary>
        /// Get the profile descriptor name key
        /// </summary>
        /// <returns>String for the key</returns>
        protected override string GetNameKey()
        {
            return ProfileConstants.PersistenceService_InterpolationProfileName;
        }

        /// <summary>
        /// Get the profile descriptor IVD key
        /// </summary>
        /// <returns>String for the key</returns>
        protected override string GetIvdKey()
        {
            return ProfileConstants.PersistenceService_InterpolationProfileIVD;
        }

        /// <summary>
        /// Get descriptor modification date key
        /// </summary>
        /// <returns>String that contain descriptor modification date key</returns>
        protected override string GetModificationDateKey()
        {
            return ProfileConstants.PersistenceService_InterpolationProfileModificationDate;
        }

        /// <summary>
        /// Get the profile descriptor creation date key
        /// </summary>
        /// <returns>String for the key</returns>
        protected override string GetCreationDateKey()
        {
            return ProfileConstants.PersistenceService_InterpolationProfileCreationDate;
        }

        /// <summary>
        /// Get the profile descriptor Ralsatra user key
        /// </summary>
        /// <returns>String for the key</returns>
        protected override string GetRalsatraKey()
        {
            return ProfileConstants.PersistenceService_InterpolationProfileRalsatraUsage;
        }

        #endregion

        #region Public methods implementation

        /// <summary>
        /// Check if user can create this profile
        /// </summary>
        /// <returns>True if user can create this profile, otherwise false</returns>
        public override bool CanCreateProfile()
        {
            return true;
        }

        /// <summary>
        /// Check if user can view this profile
        /// </summary>
        /// <returns>True if user can view this profile, otherwise false</returns>
        public override bool CanReadProfile()
        {
            return true;
        }

        /// <summary>
        /// Check if user can update this profile
        /// </summary>
        /// <returns>True if user can update this profile, otherwise false</returns>
        public override bool CanUpdateProfile()
        {
            return true;
        }

        /// <summary>
        /// Check if user can write this profile
        /// </summary>
        /// <returns>True if user can write this profile, otherwise false</returns>
        public override bool CanWriteProfile()
        {
            return true;
        }

        /// <summary>
        /// Check if user can delete this profile
        /// </summary>
        /// <returns>True if user can delete this profile, otherwise false</returns>
        public override bool CanDeleteProfile()
        {
            return true;
        }

        /// <summary>
        /// Check if user can execute this profile
        /// </summary>
        /// <returns>True if user can execute this profile, otherwise false</returns>
        public override bool CanExecuteProfile()
        {
            return true;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Get the entity name
        /// </summary>
        /// <returns>Entity name</returns>
        protected override string GetEntityName()
        {
            return Messages.ProfileService_InterpolationProfile;
        }

        /// <summary>
        /// Get the default new profile name
        /// </summary>
        /// <returns>Default profile name</returns>
        public override string GetDefaultName()
        {
            return Messages.ProfileService_DefaultInterpolationProfileName;
        }

        #endregion

    }

    /// <summary>
    /// The CartridgeTypeService implements the ICartridgeTypeService interface
    /// </summary>
    [LicenseProvider(typeof(ProfileLicenseProvider))]
    public class CartridgeTypeService : ProfileService<CartridgeType>, ICartridgeTypeService
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the CartridgeTypeService class
        /// </summary>
        /// <param name="container">Unity Container.</param>
        public CartridgeTypeService(IUnityContainer container)
            : base(container)
        {
            LicenseManager.Validate(typeof(CartridgeTypeService));
            ModuleGuard.Initialize();
        }
        #endregion

        #region Interface Implementation

        /// <summary>
        /// Create Cartridge type print layout
        /// </summary>
        /// <param name="entity">entity to use
        /// </param>
        /// <param name="status">string to use
        /// </param>
        public override void CreatePrintLayout(CartridgeType entity, string status)
        {
            throw new WelreviaProfileServiceException(Messages.CartridgeTypeIsNotPrinted);
        }

        /// <summary>
        /// Check if the object passed as parameter is the same as the persistent version
        /// </summary>
        /// <param name="objectToCompare">Object to compare</param>
        /// <returns>True if the object are identical</returns>
        public override bool IsEqualToPersistentVersion(CartridgeType objectToCompare)
        {
            // Get persistent profile
            if (!GetPersistenceService().IsFileExists(EntityType.CatridgeType, objectToCompare.Name))
            {
                // if the profile not exist => return false;
                return false;
            }

            CartridgeType persistentProfile = LoadProfile(objectToCompare.Name, false);

            return persistentProfile.DeepEquals(objectToCompare);
        }

        /// <summary>
        /// Get Descriptor with cartridge profile filter
        /// </summary>
        /// <returns>List of ProfileLoadInformation</returns>
        /// <param name="filter">the filter</param>
        public override List<ProfileLoadInformation> GetNamesByFilter(List<EntityDescriptor> filter)
        {
            EntityDescriptor descriptor = new EntityDescriptor();

            DescriptorEntry descriptorEntry = new DescriptorEntry();
            descriptorEntry.DescriptorKey = GetIvdKey();
            descriptorEntry.DescriptorValue = bool.TrueString;
            descriptor.LogicalKeys.Add(descriptorEntry);

            descriptorEntry = new DescriptorEntry();
            descriptorEntry.DescriptorKey = ProfileConstants.CartridgeTypeService_RunModeKey;

            descriptorEntry.DescriptorValue = GetSessionController().GetCurrentRunMode().ToString();
            descriptor.LogicalKeys.Add(descriptorEntry);

            filter.Add(descriptor);

            return base.GetNamesByFilter(filter);
        }

        #endregion

    #region Protected methods

        /// <summary>
        /// Return the entity type
        /// </summary>
        /// <returns>
        /// The entity type (see EntityType enum)
        /// </returns>
        protected override EntityType GetEntityType()
        {
            return EntityType.CatridgeType;
        }

        /// <summary>
        /// Get the entity name
        /// </summary>
        /// <returns>Entity name</returns>
        protected override string GetEntityName()
        {
            return Messages.ProfileService_CartridgeType;
        }

        /// <summary>
        /// Get the profile descriptor name key
        /// </summary>
        /// <returns>String for the key</returns>
        protected override string GetNameKey()
        {
            return ProfileConstants.PersistenceService_CartridgeTypeName;
        }

        /// <summary>
        /// Get the profile descriptor IVD key
        /// </summary>
        /// <returns>String for the key</returns>
        protected override string GetIvdKey()
        {
            return ProfileConstants.PersistenceService_CartridgeTypeIVD;
        }

        /// <summary>
        /// Get the profile descriptor modification date key
        /// </summary>
        /// <returns>String for the key</returns>
        protected override string GetModificationDateKey()
        {
            return ProfileConstants.PersistenceService_CartridgeTypeModificationDate;
        }

        /// <summary>
        /// Get the profile descriptor Ralsatra user key
        /// </summary>
        /// <returns>String for the key</returns>
        protected override string GetRalsatraKey()
        {
            return ProfileConstants.PersistenceService_CartridgeTypeRalsatraUsage;
        }

        /// <summary>
        /// Get the profile descriptor creation date key
        /// </summary>
        /// <returns>String for the key</returns>
        protected override string GetCreationDateKey()
        {
            return ProfileConstants.PersistenceService_CartridgeTypeCreationDate;
        }

        #endregion

        #region Public methods implementation

        /// <summary>
        /// Check if user can view this profile
        /// </summary>
        /// <returns>True if user can view this profile, otherwise false</returns>
        public override bool CanReadProfile()
        {
            return true;
        }

        #endregion

    }

    /// <summary>
    /// The BinaryPeakDefinitionTableService implements the IBinaryPeakDefinitionTableService interface
    /// </summary>
    [LicenseProvider(typeof(ProfileLicenseProvider))]
    public class BinaryPeakDefinitionTableService : ProfileService<BinaryPeakDefinitionTable>, IBinaryPeakDefinitionTableService
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the BinaryPeakDefinitionTableService class
        /// </summary>
        /// <param name="container">Unity Container.</param>
        public BinaryPeakDefinitionTableService(IUnityContainer container)
            : base(container)
        {
            LicenseManager.Validate(typeof(BinaryPeakDefinitionTableService));
            ModuleGuard.Initialize();
        }
        #endregion

        #region Interface Implementation

        /// <summary>
        /// Create a new BinaryPeakDefinitionTable
        /// </summary>
        /// <returns>New BinaryPeakDefinitionTable</returns>
        [TagAttribute("ServiceCall")]
        public BinaryPeakDefinitionTable NewBinaryPeakDefinitionTable()
        {
            BinaryPeakDefinitionTable newProfile = new BinaryPeakDefinitionTable();

            if (CanCreateProfile())
            {
                newProfile.Name = GetDefaultName();
            }

            return newProfile;
        }

        /// <summary>
        /// Create BinaryPeakDefinitionTable print layout
        /// </summary>
        /// <param name="entity">entity to use
        /// </param>
        /// <param name="status">string to pass
        /// </param>
        public override void CreatePrintLayout(BinaryPeakDefinitionTable entity, string status)
        {
            if (entity == null)
            {
                return;
            }

            ProfilePrintLayout printLayout = new ProfilePrintLayout(GetProfileFileName(entity.Name));

            printLayout.CreateBinaryPeakDefinitionTablePrintLayout(entity, status);
            printLayout.FinalizeDocument();
        }

        /// <summary>
        /// Return the entity type
        /// </summary>
        /// <returns>
        /// The entity type (see EntityType enum)
        /// </returns>
        protected override EntityType GetEntityType()
        {
            return EntityType.BinaryPeakDefinitionTable;
        }

        /// <summary>
        /// Check if the object passed as parameter is the same as the persistent version
        /// </summary>
        /// <param name="objectToCompare">Object to compare
        /// </param>
        /// <returns>True if the object are identical</returns>
        public override bool IsEqualToPersistentVersion(BinaryPeakDefinitionTable objectToCompare)
        {
            // Get persistent profile
            if (!GetPersistenceService().IsFileExists(EntityType.BinaryPeakDefinitionTable, objectToCompare.Name))
            {
                // if the profile not exist => return false;
                return false;
            }

            BinaryPeakDefinitionTable persistentProfile = LoadProfile(objectToCompare.Name, false);

            return persistentProfile.DeepEquals(objectToCompare);
        }

        /// <summary>
        /// Check if the settings exist for the profile name
        /// </summary>
        /// <returns>List of strings</returns>
        protected override List<string> GetLastRecentlyUsedProfiles()
        {
            return GetUserLruService().GetRecentlyUsedBinaryPeakTable();
        }

        /// <summary>
        /// Save the profile name in the Settings object
        /// </summary>
        /// <param name="profile">Profile to save</param>
        protected override void SaveLastRecentlyUsedProfile(string profile)
        {
            GetUserLruService().SetLastUsedBinaryPeakTable(profile);
        }

        /// <summary>
        /// Get the profile descriptor name key
        /// </summary>
        /// <returns>String for the key</returns>
        protected override string GetNameKey()
        {
            return ProfileConstants.PersistenceService_BinaryPeakDefinitionTableName;
        }

        /// <summary>
        /// Get the profile descriptor IVD key
        /// </summary>
        /// <returns>String for the key</returns>
        protected override string GetIvdKey()
        {
            return ProfileConstants.PersistenceService_BinaryPeakDefinitionTableIVD;
        }

        /// <summary>
        /// Get the profile descriptor Ralsatra key
        /// </summary>
        /// <returns>String for the key</returns>
        protected override string GetRalsatraKey()
        {
            return ProfileConstants.PersistenceService_BinaryPeakDefinitionTableRalsatraUsage;
        }

        /// <summary>
        /// Get the profile descriptor creation date key
        /// </summary>
        /// <returns>String for the key</returns>
        protected override string GetCreationDateKey()
        {
            return ProfileConstants.PersistenceService_BinaryPeakDefinitionTableCreationDate;
        }

        /// <summary>
        /// Get the profile descriptor modification date key
        /// </summary>
        /// <returns>String for the key</returns>
        protected override string GetModificationDateKey()
        {
            return ProfileConstants.PersistenceService_BinaryPeakDefinitionTableModificationDate;
        }

        /// <summary>
        /// Add new default entry
        /// </summary>
        /// <param name="profileLoadInformationList">List of ProfileLoadInformation where to add the default entry</param>
        protected override void AddDefaultProfileEntry(List<ProfileLoadInformation> profileLoadInformationList)
        {
            ProfileLoadInformation profileLoadInformation = new ProfileLoadInformation();
            profileLoadInformation.Name = GetDefaultName();
            profileLoadInformationList.Insert(0, profileLoadInformation);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Get the entity name
        /// </summary>
        /// <returns>Entity name</returns>
        protected override string GetEntityName()
        {
            return Messages.ProfileService_BinaryPeakDefinitionTable;
        }

        /// <summary>
        /// Get the default new profile name
        /// </summary>
        /// <returns>Default profile name</returns>
        public override string GetDefaultName()
        {
            return Messages.ProfileService_DefaultBinaryPeakDefinitionTable;
        }

        /// <summary>
        /// Check if user can create this profile
        /// </summary>
        /// <returns>True if user can create this profile, otherwise false</returns>
        public override bool CanCreateProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.PeaKDefinitionTemplate, GrantType.Create);
        }

        /// <summary>
        /// Check if user can view this profile
        /// </summary>
        /// <returns>True if user can view this profile, otherwise false</returns>
        public override bool CanReadProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.PeaKDefinitionTemplate, GrantType.Read);
        }

        /// <summary>
        /// Check if user can update this profile
        /// </summary>
        /// <returns>True if user can update this profile, otherwise false</returns>
        public override bool CanUpdateProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.PeaKDefinitionTemplate, GrantType.Update);
        }

        /// <summary>
        /// Check if user can delete this profile environment
        /// </summary>
        /// <returns>True if user can delete this environment, otherwise false</returns>
        public override bool CanDeleteProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.PeaKDefinitionTemplate, GrantType.Delete);
        }

        /// <summary>
        /// Check if user can execute this profile environment
        /// </summary>
        /// <returns>True if user can execute this environment, otherwise false</returns>
        public override bool CanExecuteProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.PeaKDefinitionTemplate, GrantType.Execute);
        }

        /// <summary>
        /// Check if user can write this profile environment
        /// </summary>
        /// <returns>True if user can write this environment, otherwise false</returns>
        public override bool CanWriteProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.PeaKDefinitionTemplate, GrantType.Write);
        }


        #endregion

    }

    /// <summary>
    /// The AnalysisProfileService implements the IAnalysisProfileService interface
    /// </summary>
    [LicenseProvider(typeof(ProfileLicenseProvider))]
    public class AnalysisProfileService : ProfileService<AnalysisProfile>, IAnalysisProfileService
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the AnalysisProfileService class
        /// </summary>
        /// <param name="container">Unity Container.</param>
        public AnalysisProfileService(IUnityContainer container)
            : base(container)
        {
            LicenseManager.Validate(typeof(AnalysisProfileService));
            ModuleGuard.Initialize();
        }
        #endregion

        #region Interface Implementation

        /// <summary>
        /// Create a new AnalysisProfile
        /// </summary>
        /// <returns>New AnalysisProfile</returns>
        [TagAttribute("ServiceCall")]
        public AnalysisProfile NewAnalysisProfile()
        {
            AnalysisProfile newProfile = default(AnalysisProfile);
            newProfile = new AnalysisProfile();

            if (CanCreateProfile())
            {
                newProfile.Name = GetDefaultName();

                ParameterBaselineFilter baselineParameter = new ParameterBaselineFilter();
                ParameterPositiveThreshold posThreshold = new ParameterPositiveThreshold();
                ParameterMinimumDistance minDistanceParameter = new ParameterMinimumDistance();
                ParameterDataSmoothingFilter dataSmoothingParameter = new ParameterDataSmoothingFilter();
                ParameterSuspensionIntegration suspensionIntegrationParameter = new ParameterSuspensionIntegration();

                if (CanPerformQCProfile())
                {
                    baselineParameter.Start = 0.0f;
                    baselineParameter.Window = GetSettingsService().GetSystemConstants().DefaultQcAnalysisProfileBaselineWindow;
                    baselineParameter.PercentilePoint = GetSettingsService().GetSystemConstants().DefaultQcAnalysisProfileBaselinePercentilePoint;

                    posThreshold.Start = 0;
                    posThreshold.ThresholdValue = GetSettingsService().GetSystemConstants().DefaultQcAnalysisProfilePositiveThresholdValue;
                    posThreshold.ThresholdValueType = ThresholdType.FixedLevel;

                    minDistanceParameter.Start = 0.0f;
                    minDistanceParameter.MinimumDistanceValue = GetSettingsService().GetSystemConstants().DefaultQcAnalysisProfilePositiveMinimumDistance;

                    dataSmoothingParameter.WindowLengthValue = GetSettingsService().GetSystemConstants().DefaultQcAnalysisProfileDataSmoothingFilterWindowLength;

                    suspensionIntegrationParameter.Start = GetSettingsService().GetSystemConstants().DefaultQcAnalysisProfileSuspendIntegrationStart;
                    suspensionIntegrationParameter.End = GetSettingsService().GetSystemConstants().DefaultQcAnalysisProfileSuspendIntegrationEnd;
                }
                else if (GetSessionController().GetCurrentRunMode() == RunMode.Dna)
                {
                    baselineParameter.Start = 0.0f;
                    baselineParameter.Window = GetSettingsService().GetSystemConstants().DefaultDnaAnalysisProfileBaselineWindow;
                    baselineParameter.PercentilePoint = GetSettingsService().GetSystemConstants().DefaultDnaAnalysisProfileBaselinePercentilePoint;

                    posThreshold.Start = 0.0f;
                    posThreshold.ThresholdValue = GetSettingsService().GetSystemConstants().DefaultDnaAnalysisProfilePositiveThresholdValue;
                    posThreshold.ThresholdValueType = ThresholdType.FixedLevel;

                    minDistanceParameter.Start = 0.0f;
                    minDistanceParameter.MinimumDistanceValue = GetSettingsService().GetSystemConstants().DefaultDnaAnalysisProfilePositiveMinimumDistance;

                    dataSmoothingParameter.WindowLengthValue = GetSettingsService().GetSystemConstants().DefaultDnaAnalysisProfileDataSmoothingFilterWindowLength;

                    suspensionIntegrationParameter.Start = GetSettingsService().GetSystemConstants().DefaultDnaAnalysisProfileSuspendIntegrationStart;
                    suspensionIntegrationParameter.End = GetSettingsService().GetSystemConstants().DefaultDnaAnalysisProfileSuspendIntegrationEnd;
                }
                else if (GetSessionController().GetCurrentRunMode() == RunMode.Rna)
                {
                    baselineParameter.Start = 0.0f;
                    baselineParameter.Window = GetSettingsService().GetSystemConstants().DefaultRnaAnalysisProfileBaselineWindow;
                    baselineParameter.PercentilePoint = GetSettingsService().GetSystemConstants().DefaultRnaAnalysisProfileBaselinePercentilePoint;

                    posThreshold.Start = 0.0f;
                    posThreshold.ThresholdValue = GetSettingsService().GetSystemConstants().DefaultRnaAnalysisProfilePositiveThresholdValue;
                    posThreshold.ThresholdValueType = ThresholdType.FixedLevel;

                    minDistanceParameter.Start = 0.0f;
                    minDistanceParameter.MinimumDistanceValue = GetSettingsService().GetSystemConstants().DefaultRnaAnalysisProfilePositiveMinimumDistance;

                    dataSmoothingParameter.WindowLengthValue = GetSettingsService().GetSystemConstants().DefaultRnaAnalysisProfileDataSmoothingFilterWindowLength;

                    suspensionIntegrationParameter.Start = GetSettingsService().GetSystemConstants().DefaultRnaAnalysisProfileSuspendIntegrationStart;
                    suspensionIntegrationParameter.End = GetSettingsService().GetSystemConstants().DefaultRnaAnalysisProfileSuspendIntegrationEnd;
                }

                newProfile.ParameterSetBaselineFilter.Add(baselineParameter);
                newProfile.ParameterSetPositiveThreshold.Add(posThreshold);
                newProfile.ParameterSetMinimumDistance.Add(minDistanceParameter);
                newProfile.ParameterSetSuspensionIntegration.Add(suspensionIntegrationParameter);
                newProfile.ParameterDataSmoothingFilter = dataSmoothingParameter;
            }

            return newProfile;
        }

        /// <summary>
        /// Create Analysis Profile print layout
        /// </summary>
        /// <param name="entity">entity to use
        /// </param>
        /// <param name="status">string to pass
        /// </param>
        public override void CreatePrintLayout(AnalysisProfile entity, string status)
        {
            if (entity == null)
            {
                return;
            }

            // Let's get a temporary place
            string tempFolder = Path.GetTempPath();

            string fileName = entity.Name + PrintLayout.ProfilePrintLayout.FileNameSeparator + DateTime.Now.ToString("yyyyMMdd-HHmmss", CultureInfo.InvariantCulture) + PrintLayout.ProfilePrintLayout.PdfFileExtension;

            // Create Print layout (PDF)
            ProfilePrintLayout profileLayout = new ProfilePrintLayout(tempFolder + ProfileConstants.PathSeparator + fileName);
            profileLayout.CreateAnalysisProfilePrintLayout(entity, status);
            profileLayout.FinalizeDocument();
        }

        /// <summary>
        /// Check if the object passed as parameter is the same as the persistent version
        /// </summary>
        /// <param name="objectToCompare">Object to compare
        /// </param>
        /// <returns>True if the object are identical</returns>
        public override bool IsEqualToPersistentVersion(AnalysisProfile objectToCompare)
        {
            // Get persistent profile
            if (!GetPersistenceService().IsFileExists(EntityType.AnalysisProfile, objectToCompare.Name))
            {
                // if the profile not exist => return false;
                return false;
            }

            AnalysisProfile persistentProfile = LoadProfile(objectToCompare.Name, false);

            return persistentProfile.DeepEquals(objectToCompare);
        }

        /// <summary>
        /// Get the last used profile name from the user settings
        /// </summary>
        /// <returns>List of strings</returns>
        protected override List<string> GetLastRecentlyUsedProfiles()
        {
            return GetUserLruService().GetRecentlyUsedAnalysisProfiles();
        }

        /// <summary>
        /// Save the profile name in the Settings object
        /// </summary>
        /// <param name="profile">Profile to save</param>
        protected override void SaveLastRecentlyUsedProfile(string profile)
        {
            GetUserLruService().SetLastUsedAnalysisProfile(profile);
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Return the entity type
        /// </summary>
        /// <returns>
        /// The entity type (see EntityType enum)
        /// </returns>
        protected override EntityType GetEntityType()
        {
            return EntityType.AnalysisProfile;
        }

        /// <summary>
        /// Get the entity name
        /// </summary>
        /// <returns>Entity name</returns>
        protected override string GetEntityName()
        {
            return Messages.ProfileService_AnalysisProfile;
        }

        /// <summary>
        /// Get the profile descriptor name key
        /// </summary>
        /// <returns>String for the key</returns>
        protected override string GetNameKey()
        {
            return ProfileConstants.PersistenceService_AnalysisProfileName;
        }

        /// <summary>
        /// Get the profile descriptor IVD key
        /// </summary>
        /// <returns>String for the key</returns>
        protected override string GetIvdKey()
        {
            return ProfileConstants.PersistenceService_AnalysisProfileIVD;
        }

        /// <summary>
        /// Get the profile descriptor modification date key
        /// </summary>
        /// <returns>String for the key</returns>
        protected override string GetModificationDateKey()
        {
            return ProfileConstants.PersistenceService_AnalysisProfileModificationDate;
        }

        /// <summary>
        /// Get the profile descriptor Ralsatra user key
        /// </summary>
        /// <returns>String for the key</returns>
        protected override string GetRalsatraKey()
        {
            return ProfileConstants.PersistenceService_AnalysisProfileRalsatraUsage;
        }

        /// <summary>
        /// Get the profile descriptor creation date key
        /// </summary>
        /// <returns>String for the key</returns>
        protected override string GetCreationDateKey()
        {
            return ProfileConstants.PersistenceService_AnalysisProfileCreationDate;
        }

        /// <summary>
        /// Add new default entry
        /// </summary>
        /// <param name="profileLoadInformationList">List of ProfileLoadInformation where to add the default entry</param>
        protected override void AddDefaultProfileEntry(List<ProfileLoadInformation> profileLoadInformationList)
        {
            ProfileLoadInformation profileLoadInformation = new ProfileLoadInformation();
            profileLoadInformation.Name = GetDefaultName();
            profileLoadInformationList.Insert(0, profileLoadInformation);
        }

        /// <summary>
        /// Get the default new profile name
        /// </summary>
        /// <returns>Default profile name</returns>
        public override string GetDefaultName()
        {
            return Messages.ProfileService_DefaultAnalysisProfileName;
        }

        #endregion

        #region Public methods implementation

        /// <summary>
        /// Check if user can create this profile
        /// </summary>
        /// <returns>True if user can create this profile, otherwise false</returns>
        public override bool CanCreateProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.AnalysisProfile, GrantType.Create);
        }

        /// <summary>
        /// Check if user can view this profile
        /// </summary>
        /// <returns>True if user can view this profile, otherwise false</returns>
        public override bool CanReadProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.AnalysisProfile, GrantType.Read);
        }

        /// <summary>
        /// Check if user can update this profile
        /// </summary>
        /// <returns>True if user can update this profile, otherwise false</returns>
        public override bool CanUpdateProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.AnalysisProfile, GrantType.Update);
        }

        /// <summary>
        /// Check if user can delete this profile environment
        /// </summary>
        /// <returns>True if user can delete this environment, otherwise false</returns>
        public override bool CanDeleteProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.AnalysisProfile, GrantType.Delete);
        }

        /// <summary>
        /// Check if user can execute this profile environment
        /// </summary>
        /// <returns>True if user can execute this environment, otherwise false</returns>
        public override bool CanExecuteProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.AnalysisProfile, GrantType.Execute);
        }

        /// <summary>
        /// Check if user can write this profile environment
        /// </summary>
        /// <returns>True if user can write this environment, otherwise false</returns>
        public override bool CanWriteProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.AnalysisProfile, GrantType.Write);
        }

        #endregion
    }
}

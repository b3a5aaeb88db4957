/*
 * Supplies the report-export-specific pieces that the generic ProfileService<ReportExportProfile>
 * base works with: the entity type and display name, the metadata key names, the default profile
 * name, access to the user's recently used report export profiles, and permission checks against
 * the ReportExport permission object. NewReportExportProfile builds a fresh profile and fills its
 * content with a configuration object chosen by the requested type, with most report flags
 * switched on. LoadReportExportList narrows the base list load to profiles of the same type as a
 * given profile. IsEqualToPersistentVersion compares an in-memory profile with its stored copy, so
 * callers can tell whether it has unsaved changes.
 */
using System.Collections.Generic;
using Unity;
using Microsoft.Practices.Unity.InterceptionExtension;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Interfaces.Profile;
using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData;
using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData.QCReportExportData;
using Welrevia.ObjectModel.Models.UserData;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.Profile.PrintLayout;
using Welrevia.Profile.Resources;
using Welrevia.Infrastructure.Interfaces.CommonServices;
using Welrevia.ObjectModel.BaseClasses;

namespace Welrevia.Profile.Services
{
    /// <summary>
    /// Service object to manage the CRUDE operations for WelreVia Profiles
    /// </summary>
    public class ReportExportProfileService : ProfileService<ReportExportProfile>, IReportExportProfileService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportExportProfileService"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public ReportExportProfileService(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Creates a new report export profile and initializes its content based on its type (see parameters).
        /// </summary>
        /// <param name="reportExportProfileType"> </param>
        /// <returns></returns>
        [Tag("ServiceCall")]
        public ReportExportProfile NewReportExportProfile(ReportExportProfileType reportExportProfileType)
        {
            ReportExportProfile profile = null;

            // The type is first taken from the session's current run mode, cast to
            // ReportExportProfileType. It survives only when the user lacks create permission; in
            // that case the caller gets back a profile with this run-mode type, while this method
            // sets neither the name nor the content.
            profile = new ReportExportProfile();
            profile.ReportExportProfileType = (ReportExportProfileType)GetSessionController().GetCurrentRunMode();

            // Creation permission gates all initialization; without it the bare object built above
            // is returned rather than null, so callers must not assume the content is set.
            if (this.CanCreateProfile())
            {
                profile.Name = this.GetDefaultName();
                // The explicitly requested type replaces the run-mode type set above, and it alone
                // decides which case of the switch below runs.
                profile.ReportExportProfileType = reportExportProfileType;
                // Types not listed among these cases get no content assigned here, though they
                // still receive the default name and the requested type.
                switch (profile.ReportExportProfileType)
                {
                    case ReportExportProfileType.QCInstrument:
                        {
                            // QC instrument profiles start with every common flag enabled, plus
                            // three flags that exist only on the instrument configuration:
                            // background peak-to-peak noise, baseline value and saturation limit.
                            profile.ReportExportProfileContent = new QCInstReportExportConfiguration();
                            // The as-cast cannot yield null here because the content was assigned
                            // an instance of exactly this type on the line above.
                            var reportExportConfiguration = profile.ReportExportProfileContent as QCInstReportExportConfiguration;
                            reportExportConfiguration.ReportExportConfigurationCommon.ShowAlignmentMarkerLotNumber = true;
                            reportExportConfiguration.ReportExportConfigurationCommon.ShowCartridgeDependentCurrent = true;
                            reportExportConfiguration.ReportExportConfigurationCommon.ShowDetectorTestValues = true;
                            reportExportConfiguration.ReportExportConfigurationCommon.ShowDilutionBufferLotNumber = true;
                            reportExportConfiguration.ReportExportConfigurationCommon.ShowElectropherogram = true;
                            reportExportConfiguration.ReportExportConfigurationCommon.ShowMeasurementNumber = true;
                            reportExportConfiguration.ReportExportConfigurationCommon.ShowRawCountLimit = true;
                            reportExportConfiguration.ReportExportConfigurationCommon.ShowSeparationBufferLotNumber = true;
                            reportExportConfiguration.ReportExportConfigurationCommon.ShowSerialNumber = true;
                            reportExportConfiguration.ReportExportConfigurationCommon.ShowSignalHeight = true;
                            reportExportConfiguration.ReportExportConfigurationCommon.ShowSignalToNoiseRatio = true;
                            reportExportConfiguration.ReportExportConfigurationCommon.ShowSizeMarkerLotNumber = true;
                            reportExportConfiguration.ReportExportConfigurationCommon.ShowWashBufferLotNumber = true;
                            reportExportConfiguration.ShowBackgroundPeaktoPeakNoise = true;
                            reportExportConfiguration.ShowBaselineValue = true;
                            reportExportConfiguration.ShowSaturationLimit = true;
                            break;
                        }
                    case ReportExportProfileType.Dna:
                    case ReportExportProfileType.Rna:
                        {
                            // DNA and RNA profiles share one content type; only the PDF report and
                            // the display report are switched on, and any other settings keep
                            // whatever values NormalReportExport starts with.
                            profile.ReportExportProfileContent = new NormalReportExport();
                            (profile.ReportExportProfileContent as NormalReportExport).ReportConfiguration.ReportAsPdf = true;
                            (profile.ReportExportProfileContent as NormalReportExport).ReportConfiguration.ShowDisplayReport = true;
                            break;
                        }
                    case ReportExportProfileType.QCCartridgeDna:
                        {
                            // For cartridge QC the common flags sit one level deeper, under
                            // CartridgeReportExportConfiguration, which also carries the material
                            // number and material lot number flags set at the end of this case.
                            profile.ReportExportProfileContent = new QCCartridgeDnaReportExportConfiguration();
                            var reportExportConfiguration = profile.ReportExportProfileContent as QCCartridgeDnaReportExportConfiguration;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowAlignmentMarkerLotNumber = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowCartridgeDependentCurrent = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowDetectorTestValues = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowDilutionBufferLotNumber = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowElectropherogram = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowMeasurementNumber = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowRawCountLimit = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowSeparationBufferLotNumber = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowSerialNumber = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowSignalHeight = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowSignalToNoiseRatio = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowSizeMarkerLotNumber = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowWashBufferLotNumber = true;
                            // Peak resolution is the only flag that sets the DNA cartridge case
                            // apart from the RNA cartridge case below.
                            reportExportConfiguration.ShowPeakResolution = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ShowMaterialLotNumber = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ShowMaterialNumber = true;
                            break;
                        }
                    case ReportExportProfileType.QCCartridgeRna:
                        {
                            // This case repeats the DNA cartridge setup flag for flag, except that
                            // Show28S18SRatio takes the place of ShowPeakResolution; a change to
                            // the shared flags has to be made in both cases.
                            profile.ReportExportProfileContent = new QCCartridgeRnaReportExportConfiguration();
                            var reportExportConfiguration = profile.ReportExportProfileContent as QCCartridgeRnaReportExportConfiguration;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowAlignmentMarkerLotNumber = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowCartridgeDependentCurrent = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowDetectorTestValues = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowDilutionBufferLotNumber = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowElectropherogram = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowMeasurementNumber = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowRawCountLimit = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowSeparationBufferLotNumber = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowSerialNumber = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowSignalHeight = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowSignalToNoiseRatio = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowSizeMarkerLotNumber = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ReportExportConfigurationCommon.ShowWashBufferLotNumber = true;
                            reportExportConfiguration.Show28S18SRatio = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ShowMaterialLotNumber = true;
                            reportExportConfiguration.CartridgeReportExportConfiguration.ShowMaterialNumber = true;
                            break;
                        }
                }
            }

            return profile;
        }

        /// <summary>
        /// Creates as print layout for the given profile.
        /// </summary>
        /// <param name="entity">The profile.</param>
        /// <param name="status">The user status.</param>
        public override void CreatePrintLayout(ReportExportProfile entity, string status)
        {
            // A null profile produces no document and raises no error.
            if (entity != null)
            {
                // The output file name is derived from the profile name through the base class.
                // The layout content must be created before FinalizeDocument runs, which completes
                // the document.
                var profilePrintLayout = new ProfilePrintLayout(this.GetProfileFileName(entity.Name));
                profilePrintLayout.CreateReportExportProfilePrintLayout(entity, status);
                profilePrintLayout.FinalizeDocument();
            }
        }

        /// <summary>
        /// Determines wether the specified <see cref="Profile"/> has equal values as its persistent version.
        /// </summary>
        /// <param name="objectToCompare"></param>
        /// <returns></returns>
        public override bool IsEqualToPersistentVersion(ReportExportProfile objectToCompare)
        {
            // When no stored file exists under this name, for example a newly created profile that
            // was never saved, the profile counts as different from its persistent version. The
            // name is read without a null check, so a null argument throws here.
            if (!this.GetPersistenceService().IsFileExists(EntityType.ReportExportProfile, objectToCompare.Name))
            {
                return false;
            }

            // The stored copy is loaded again by name and compared by value through DeepEquals,
            // not by reference, so an unchanged reloaded copy still counts as equal.
            var persistentProfile = this.LoadProfile(objectToCompare.Name, false);
            return persistentProfile.DeepEquals(objectToCompare);
        }

        /// <summary>
        /// Loads the report export list and filter by its report export profile.
        /// </summary>
        /// <param name="reportExportProfile">The report export profile.</param>
        /// <returns></returns>
        [Tag("ServiceCall")]
        public ProfileList LoadReportExportList(ReportExportProfile reportExportProfile)
        {
            // With a null profile the descriptor list stays empty, and no type filter is passed on
            // to the base load.
            var descriptors = new List<EntityDescriptor>();

            if (reportExportProfile != null)
            {
                var descriptorEntry = new DescriptorEntry();
                descriptorEntry.DescriptorKey = "ReportExportProfileType";
                // The filter value is the enum member's name as text; for example, a profile of
                // type QCCartridgeRna yields the value "QCCartridgeRna" under the key
                // "ReportExportProfileType".
                descriptorEntry.DescriptorValue = reportExportProfile.ReportExportProfileType.ToString();

                var entityDescriptor = new EntityDescriptor();
                entityDescriptor.LogicalKeys.Add(descriptorEntry);

                descriptors.Add(entityDescriptor);
            }

            // Both the descriptor filter and the profile itself are handed to the base class,
            // which performs the actual listing.
            return this.LoadProfileList(descriptors, reportExportProfile);
        }

        /// <summary>
        /// Gets the last recently used profiles.
        /// </summary>
        /// <returns></returns>
        protected override List<string> GetLastRecentlyUsedProfiles()
        {
            // The recently used names come from the user LRU service, which keeps a list separate
            // from those of other profile kinds.
            return GetUserLruService().GetRecentlyUsedReportExportProfiles();
        }

        /// <summary>
        /// Saves the last recently used profile.
        /// </summary>
        /// <param name="profile"></param>
        protected override void SaveLastRecentlyUsedProfile(string profile)
        {
            // Records the given profile name as the one most recently used for report exports.
            GetUserLruService().SetLastUsedReportExportProfile(profile);
        }

        /// <summary>
        /// Gets the type of the entity.
        /// </summary>
        /// <returns></returns>
        protected override EntityType GetEntityType()
        {
            // Identifies stored report export profiles to the persistence layer;
            // IsEqualToPersistentVersion passes this same value for its file check.
            return EntityType.ReportExportProfile;
        }

        /// <summary>
        /// Gets the name of the entity.
        /// </summary>
        /// <returns></returns>
        protected override string GetEntityName()
        {
            // Localized display name for this kind of profile, taken from the resource messages.
            return Messages.ProfileService_ReportExportProfile;
        }

        /// <summary>
        /// Gets the name key.
        /// </summary>
        /// <returns></returns>
        protected override string GetNameKey()
        {
            // These key overrides return the same shared constants that MethodService returns, so
            // both profile kinds use identical metadata key names.
            return Constants.C_Name;
        }

        /// <summary>
        /// Gets the is ivd key.
        /// </summary>
        /// <returns></returns>
        protected override string GetIvdKey()
        {
            return Constants.C_Ivd;
        }

        /// <summary>
        /// Gets the modification date key.
        /// </summary>
        /// <returns></returns>
        protected override string GetModificationDateKey()
        {
            return Constants.C_ModificationDate;
        }

        /// <summary>
        /// Gets the ralsatra key.
        /// </summary>
        protected override string GetRalsatraKey()
        {
            // Supplies the metadata key for the Ralsatra value, alongside the name, IVD and date
            // keys.
            return Constants.C_Ralsatra;
        }

        /// <summary>
        /// Gets the creation date key.
        /// </summary>
        /// <returns></returns>
        protected override string GetCreationDateKey()
        {
            return Constants.C_CreationDate;
        }

        /// <summary>
        /// Adds the default profile entry.
        /// </summary>
        /// <param name="profileLoadInformationList">The profile load information list.</param>
        protected override void AddDefaultProfileEntry(List<ProfileLoadInformation> profileLoadInformationList)
        {
            var profileLoadInformation = new ProfileLoadInformation();
            profileLoadInformation.Name = this.GetDefaultName();
            // Inserting at index 0 puts the default-name entry ahead of every loaded entry.
            // Nothing checks whether a stored profile already uses the default name, so the list
            // can then hold that name twice.
            profileLoadInformationList.Insert(0, profileLoadInformation);
        }

        /// <summary>
        /// Returns the name that has to be used by default (when creating a new profile or profile snippet)
        /// </summary>
        /// <returns></returns>
        public override string GetDefaultName()
        {
            // NewReportExportProfile uses this name, and AddDefaultProfileEntry uses it for the
            // entry it puts at the top of the list.
            return Messages.ProfileService_DefaultReportExportProfileName;
        }

        /// <summary>
        /// Determines whether a new profile can be created.
        /// </summary>
        /// <returns></returns>
        public override bool CanCreateProfile()
        {
            // Each permission check below asks the session controller about the same ReportExport
            // permission object and differs only in the grant type: create, read, update, delete,
            // execute or write.
            return GetSessionController().HasCrudePermission(PermissionObject.ReportExport, GrantType.Create);
        }

        /// <summary>
        /// Determines whether a profile can be read.
        /// </summary>
        /// <returns></returns>
        public override bool CanReadProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.ReportExport, GrantType.Read);
        }

        /// <summary>
        /// Determines whether the profile can be updated.
        /// </summary>
        /// <returns></returns>
        public override bool CanUpdateProfile()
        {
            // NewReportExportProfile relies on CanCreateProfile, while update, delete and the
            // others are left to callers and the base class.
            return GetSessionController().HasCrudePermission(PermissionObject.ReportExport, GrantType.Update);
        }

        /// <summary>
        /// Determines whether the profile can be deleted.
        /// </summary>
        /// <returns></returns>
        public override bool CanDeleteProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.ReportExport, GrantType.Delete);
        }

        /// <summary>
        /// Determines whether the profile can be executed.
        /// </summary>
        /// <returns></returns>
        public override bool CanExecuteProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.ReportExport, GrantType.Execute);
        }

        /// <summary>
        /// Determines whether the profile can be written.
        /// </summary>
        /// <returns></returns>
        public override bool CanWriteProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.ReportExport, GrantType.Write);
        }
    }
}

using System;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.Profile.Resources;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Interfaces.Profile;
using Welrevia.Infrastructure.Interfaces.CommonServices;
using System.ComponentModel;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.Utility.Exceptions;
using Welrevia.Utility.Internationalization;
using Welrevia.ObjectModel.Models.UserData;
using Unity;

namespace Welrevia.Profile.Services
{
    /// <summary>
    /// This is an implementation of the IAlignmentMarkerService interface, which must be supplied by 
    /// a Qiaxel profile.
    /// 
    /// This alignment marker profile will facilitate the loading and creation of
    /// alignment marker profiles for use in the Welrevia application. Only the
    /// profiles matching the current run mode are listed.
    /// 
    /// @see IAlignmentMarkerService
    /// </summary>
    [LicenseProvider(typeof(ProfileLicenseProvider))]
    public class AlignmentMarkerService : ProfileService<AlignmentMarker>,
        IAlignmentMarkerService
    {
        public AlignmentMarkerService(IUnityContainer container)
            : base(container)
        {
            //lets make sure the user bought this component
            LicenseManager.Validate(typeof(AlignmentMarkerService));
            //make these files only writable by the application
            this.EnsureAlignmentMarkerDirIsLocked();
        }

        #region "IProfileService<AlignmentMarker> Interface"
        public override void CreatePrintLayout(AlignmentMarker entity, string status)
        {
            throw new Welrevia.Utility.Exceptions.WelreviaProfileServiceException(Messages.AlignmentMarkerIsNotPrinted);
        }

        public override bool IsEqualToPersistentVersion(AlignmentMarker objectToCompare)
        {
            if (!this.GetPersistenceService().IsFileExists(EntityType.AlignmentMarker, objectToCompare.Name))
                return false;
            AlignmentMarker persistedObject = this.LoadProfile(objectToCompare.Name, false);
            return persistedObject.DeepEquals(objectToCompare);
        }

        public override System.Collections.Generic.List<ProfileLoadInformation> GetNamesByFilter(System.Collections.Generic.List<EntityDescriptor> filter)
        {
            DescriptorEntry profileTypeEntry = new DescriptorEntry();
            profileTypeEntry.DescriptorKey = GeneralKeys.AlignmentMarkerProfileType;
            switch (this.GetSessionController().GetCurrentRunMode())
            {
                case RunMode.Dna:
                    profileTypeEntry.DescriptorValue = Peaks.TwoPeaks.ToString();
                    break;
                case RunMode.Rna:
                    profileTypeEntry.DescriptorValue = Peaks.OnePeaks.ToString();
                    break;
                default:
                    throw new WelreviaProfileServiceException(StringFormatter.Format(Messages.ProfileService_InvalidRunMode));
            }
            if (filter.Count > 0)
            {
                foreach (EntityDescriptor desc in filter)
                    desc.LogicalKeys.Add(profileTypeEntry);
            }
            else
            {
                EntityDescriptor ed = new EntityDescriptor();
                ed.LogicalKeys.Add(profileTypeEntry);
                filter.Add(ed);
            }
            return base.GetNamesByFilter(filter);
        }
        #endregion

        #region "ProfileService<AlignmentMarkerService> Methods"
        protected override EntityType GetEntityType()
        {
            return EntityType.AlignmentMarker;
        }

        protected override string GetNameKey()
        {
            return "Name";
        }

        protected override string GetIvdKey()
        {
            return "IVD";
        }

        protected override string GetRalsatraKey()
        {
            return "Ralsatra";
        }

        protected override string GetCreationDateKey()
        {
            return "CreationDate";
        }

        protected override string GetModificationDateKey()
        {
            return "ModificationDate";
        }

        /// <summary>
        /// This method determines if the current user can create a profile.
        /// </summary>
        /// <returns>a boolean value reflecting permission to create this profile</returns>
        public override Boolean CanCreateProfile()
        {
            return this.GetSessionController().HasCrudePermission(PermissionObject.AlignmentMarker, GrantType.Create);
        }

        /// <summary>
        /// This method determines if the current user can read a profile.
        /// </summary>
        /// <returns>a boolean value reflecting permission to read this profile</returns>
        public override Boolean CanReadProfile()
        {
            return this.GetSessionController().HasCrudePermission(PermissionObject.AlignmentMarker, GrantType.Read);
        }

        /// <summary>
        /// This method determines if the current user can update a profile.
        /// </summary>
        /// <returns>a boolean value reflecting permission to update this profile</returns>
        public override Boolean CanUpdateProfile()
        {
            return this.GetSessionController().HasCrudePermission(PermissionObject.AlignmentMarker, GrantType.Update);
        }

        /// <summary>
        /// This method determines if the current user can delete a profile.
        /// </summary>
        /// <returns>a boolean value reflecting permission to delete this profile</returns>
        public override Boolean CanDeleteProfile()
        {
            return this.GetSessionController().HasCrudePermission(PermissionObject.AlignmentMarker, GrantType.Delete);
        }

        /// <summary>
        /// This method determines if the current user can execute an profile.
        /// </summary>
        /// <returns>a boolean value reflecting permission to execute this profile</returns>
        public override Boolean CanExecuteProfile()
        {
            return this.GetSessionController().HasCrudePermission(PermissionObject.AlignmentMarker, GrantType.Execute);
        }

        /// <summary>
        /// This method determines if the current user can write a profile.
        /// </summary>
        /// <returns>a boolean value reflecting permission to write this profile</returns>
        public override Boolean CanWriteProfile()
        {
            return this.GetSessionController().HasCrudePermission(PermissionObject.AlignmentMarker, GrantType.Write);
        }

        protected override string GetEntityName()
        {
            return Messages.ProfileService_AlignmentMarker;
        }
        #endregion

        /// <summary>
        /// Marks the alignment marker files read-only, so that they are changed only through the application.
        /// </summary>
        private void EnsureAlignmentMarkerDirIsLocked()
        {
            this.SetProfileFilesReadOnly(true);
        }
    }
}

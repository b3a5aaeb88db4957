/*
 * Manages cartridge calibration data profiles on top of the generic ProfileService base, supplying
 * the entity type, the descriptor key names and the display names it uses. Construction validates
 * the license and then clears the read-only mark on the stored files. Creation, update, write and
 * delete all depend on one binary calibration-data permission from the session controller.
 * Reading, non-IVD use, IVD creation and the Ralsatra check always return true. Printing always
 * throws.
 */
using System;
using Welrevia.ObjectModel.Models.Environment;
using Welrevia.Profile.Resources;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Interfaces.Profile;
using Welrevia.Infrastructure.Interfaces.CommonServices;
using System.ComponentModel;
using Microsoft.Practices.Unity.InterceptionExtension;
using Unity;

namespace Welrevia.Profile.Services
{
    /// <summary>
    /// This is an implementation of the ICalibrationDataService interface, which must be supplied by 
    /// a Qiaxel profile. It manages the cartridge calibration data profiles.
    /// 
    /// @see ICalibrationDataService
    /// </summary>
    [LicenseProvider(typeof(ProfileLicenseProvider))]
    public class CalibrationDataService : ProfileService<CartridgeCalibrationData>, ICalibrationDataService
    {
        public CalibrationDataService(IUnityContainer container)
            : base(container)
        {
            // License validation runs first, so an unlicensed install throws before any file
            // attribute is changed.
            LicenseManager.Validate(typeof(CalibrationDataService));
            this.EnsureCalibrationDataInsUnLocked();
        }

        #region CalibrationDataService specific methods
        /// <summary>
        /// This method provides code access to the creation of a
        /// cartridge calibration data object.
        /// </summary>
        /// <returns>A CartridgeCalibrationData object</returns>
        [TagAttribute("ServiceCall")]
        public CartridgeCalibrationData NewCartridgeCalibrationData()
        {
            CartridgeCalibrationData retVal = new CartridgeCalibrationData();

            //Nothing is written to disk here, but the cartridge calibration
            //data gets the default profile name if the user may create profiles.
            if (this.CanCreateProfile())
                retVal.Name = this.GetDefaultName();

            // Without create permission the returned object keeps whatever Name its constructor
            // gives it.
            return retVal;
        }
        #endregion

        #region IProfileService<CartridgeCalibrationData> Members
        public override void CreatePrintLayout(CartridgeCalibrationData entity, string status)
        {
            // Always throws, so no caller can get a print layout for calibration data.
            throw new Welrevia.Utility.Exceptions.WelreviaProfileServiceException(Messages.CartridgeCalibrationDataIsNotPrinted);
        }

        public override bool IsEqualToPersistentVersion(CartridgeCalibrationData objectToCompare)
        {
            // A profile with no stored file counts as changed, so a new unsaved profile returns
            // false without any load.
            if (!this.GetPersistenceService().IsFileExists(EntityType.CatridgeCalibrationData, objectToCompare.Name))
                return false;
            // The stored copy is loaded by the same name and compared through DeepEquals, so any
            // difference from the in-memory object gives false.
            CartridgeCalibrationData persistedObject = this.LoadProfile(objectToCompare.Name, false);
            return persistedObject.DeepEquals(objectToCompare);
        }
        #endregion

        #region ProfileService<CartridgeCalibrationData>
        protected override EntityType GetEntityType()
        {
            // This value must match the one passed to IsFileExists in IsEqualToPersistentVersion,
            // since both address the same stored files.
            return EntityType.CatridgeCalibrationData;
        }

        protected override string GetNameKey()
        {
            // These key strings are the same as those used by AlignmentMarkerService.
            return "Name";
        }

        protected override string GetIvdKey()
        {
            return "IVD";
        }

        protected override string GetModificationDateKey()
        {
            return "ModificationDate";
        }

        protected override string GetCreationDateKey()
        {
            return "CreationDate";
        }

        protected override string GetRalsatraKey()
        {
            return "Ralsatra";
        }

        public override Boolean CanCreateProfile()
        {
            // The binary permission takes no grant type, so this one check governs create, update,
            // write and delete alike.
            return GetSessionController().HasBinaryPermission(ObjectModel.Models.UserData.PermissionObject.CalibrationData);
        }

        public override Boolean CanReadProfile()
        {
            // Reading is allowed for every user, whatever the session permissions.
            return true;
        }

        public override Boolean CanUpdateProfile()
        {
            return GetSessionController().HasBinaryPermission(ObjectModel.Models.UserData.PermissionObject.CalibrationData);
        }

        public override Boolean CanWriteProfile()
        {
            return GetSessionController().HasBinaryPermission(ObjectModel.Models.UserData.PermissionObject.CalibrationData);
        }


        public override Boolean CanDeleteProfile()
        {
            return GetSessionController().HasBinaryPermission(ObjectModel.Models.UserData.PermissionObject.CalibrationData);
        }

        /// <summary>
        /// This and the next two overrides return true unconditionally, so no user check limits
        /// non-IVD use, IVD creation or the Ralsatra role for calibration data.
        /// </summary>
        public override Boolean CanUseNonIvdProfiles()
        {
            return true;
        }
        public override Boolean CanCreateIvdProfiles()
        {
            return true;
        }

        public override Boolean IsRalsatraUser()
        {
            return true;
        }

        protected override string GetEntityName()
        {
            return Messages.ProfileService_CalibrationData;
        }

        public override string GetDefaultName()
        {
            // A fixed resource string, so every object from NewCartridgeCalibrationData starts
            // with the same name.
            return Messages.ProfileService_DefaultCalibrationDataName;
        }
        #endregion

        /// <summary>
        /// Clears the read-only mark of the cartridge calibration data files, which the application rewrites.
        /// </summary>
        private void EnsureCalibrationDataInsUnLocked()
        {
            // Passing false clears the read-only mark, whereas AlignmentMarkerService passes true
            // to set it.
            this.SetProfileFilesReadOnly(false);
        }
    }
}

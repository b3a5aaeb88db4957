/*
 * Manages size marker profiles as a specialization of the generic profile service, filling in its
 * entity-specific hooks. The constructor checks the license and then records the service in the
 * statistics. NewSizeMarker builds a new marker and fills its name and run mode only if the
 * session allows creation. GetNamesByFilter adds the session's current run mode to the lookup
 * filter before passing it to the base lookup. The Can* overrides map each permission check to the
 * session controller's SizeMarker grants.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Unity;
using Microsoft.Practices.Unity.InterceptionExtension;
using Welrevia.Infrastructure.Interfaces.CommonServices;
using Welrevia.Infrastructure.Interfaces.Profile;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.Profile.PrintLayout;
using Welrevia.Profile.Resources;
using Welrevia.ObjectModel.Models.UserData;
using SizeMarker = Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData.SizeMarker;

namespace Welrevia.Profile.Services
{
	[LicenseProvider(typeof (ProfileLicenseProvider))]
	public class SizeMarkerService : ProfileService<SizeMarker>, ISizeMarkerService
	{
		public SizeMarkerService(IUnityContainer container)
			: base(container)
		{
			// The statistics call below is reached only after this license check returns.
			ComponentRightsManager.CheckLicense(typeof (SizeMarkerService));

		    ServiceStatistics.AddService();
		}

        [Tag("ServiceCall")]
        public SizeMarker NewSizeMarker(RunMode runMode)
        {
            // Without create permission the caller still gets a non-null marker, left at its
            // default values with no name or run mode set.
            var sizeMarker = new SizeMarker();

            //Determine authorization
            if (CanCreateProfile())
            {
                sizeMarker.Name = GetDefaultName();
                sizeMarker.SizeMarkerType = runMode;
                // Only RNA mode gets an expected-peaks object; other run modes leave
                // RnaExpectedPeaks at its default.
                if (runMode == RunMode.Rna)
                    sizeMarker.RnaExpectedPeaks = new RnaExpectedPeaks();
            }
            return sizeMarker;
        }

	    public override void CreatePrintLayout(SizeMarker entity, string status)
		{
			// A null entity produces no layout and no error.
			if (entity == null) return;

			// The output file name comes from the entity's name, and FinalizeDocument must follow
			// the content step so the document is complete.
			var printLayout = new ProfilePrintLayout(GetProfileFileName(entity.Name));
			printLayout.CreateSizeMarkerPrintLayout(entity, status);
			printLayout.FinalizeDocument();
		}

		public override bool IsEqualToPersistentVersion(SizeMarker objectToCompare)
		{
			//Check if profile with this name exists.
			if (!GetPersistenceService().IsFileExists(EntityType.SizeMarker, objectToCompare.Name)) return false;
			//Load the persistent version
			var persistentVersion = LoadProfile(objectToCompare.Name, false);
			// This point is reached only when a stored file with this name exists; the loaded copy
			// is compared member by member through DeepEquals.
			return persistentVersion.DeepEquals(objectToCompare);
		}

		public override List<ProfileLoadInformation> GetNamesByFilter(List<EntityDescriptor> filter)
		{
			//Create a key/value for run mode.
			var descriptorEntry = new DescriptorEntry();
			// One DescriptorEntry instance is shared by every descriptor it is added to.
			descriptorEntry.DescriptorKey = "RunMode";
			descriptorEntry.DescriptorValue = GetSessionController().GetCurrentRunMode().ToString();
			//Add it to the existing filter, or create a filter with it.
			if (filter.Count > 0)
			{
				// The caller's list is changed in place: with two descriptors, both gain the
				// RunMode key; with an empty list, one new descriptor holding only that key is
				// added.
				foreach (var entityDescriptor in filter)
					entityDescriptor.LogicalKeys.Add(descriptorEntry);
			}
			else
			{
				var newEntityDescriptor = new EntityDescriptor();
				newEntityDescriptor.LogicalKeys.Add(descriptorEntry);
				filter.Add(newEntityDescriptor);
			}
			//Get names according to filter
			return base.GetNamesByFilter(filter);
		}

        protected override EntityType GetEntityType()
		{
			return EntityType.SizeMarker;
		}

		#region entity name, key constants
		/// <summary>
		/// These overrides supply the base class with this entity's display name and the fixed
		/// constant keys for its fields.
		/// </summary>
		protected override string GetEntityName()
		{
			return Messages.ProfileService_SizeMarker;
		}

		protected override string GetNameKey()
		{
			return Constants.C_Name;
		}

		protected override string GetIvdKey()
		{
			return Constants.C_Ivd;
		}

		protected override string GetModificationDateKey()
		{
			return Constants.C_ModificationDate;
		}

		protected override string GetRalsatraKey()
		{
			return Constants.C_Ralsatra;
		}

		protected override string GetCreationDateKey()
		{
			return Constants.C_CreationDate;
		}
		#endregion

		protected override void AddDefaultProfileEntry(List<ProfileLoadInformation> profileLoadInformationList)
		{
			//Create default entry
			var profileLoadInformation = new ProfileLoadInformation();
			// Only the name is set, so the entry's other fields keep their defaults.
			profileLoadInformation.Name = GetDefaultName();
			//Add the default profile as first entry. Overwrite a possible profile with the same name
			profileLoadInformationList.Insert(0, profileLoadInformation);
		}

		public override string GetDefaultName()
		{
			return Messages.ProfileService_DefaultSizeMarker;
		}

		#region Authorization
		/// <summary>
		/// Each check asks for a SizeMarker permission with the grant type matching the operation.
		/// </summary>
		public override bool CanCreateProfile()
		{
			return GetSessionController().HasCrudePermission(PermissionObject.SizeMarker, GrantType.Create);
		}

		public override bool CanReadProfile()
		{
			return GetSessionController().HasCrudePermission(PermissionObject.SizeMarker, GrantType.Read);
		}

		public override bool CanUpdateProfile()
		{
			return GetSessionController().HasCrudePermission(PermissionObject.SizeMarker, GrantType.Update);
		}

		public override bool CanDeleteProfile()
		{
			return GetSessionController().HasCrudePermission(PermissionObject.SizeMarker, GrantType.Delete);
		}

		public override bool CanExecuteProfile()
		{
			return GetSessionController().HasCrudePermission(PermissionObject.SizeMarker, GrantType.Execute);
		}

		public override bool CanWriteProfile()
		{
			return GetSessionController().HasCrudePermission(PermissionObject.SizeMarker, GrantType.Write);
		}
		#endregion
	}
}

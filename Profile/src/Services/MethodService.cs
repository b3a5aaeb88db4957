using System.Collections.Generic;
using Unity;
using Microsoft.Practices.Unity.InterceptionExtension;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Interfaces.Profile;
using Welrevia.ObjectModel.Models.Environment;
using Welrevia.ObjectModel.Models.ProfileData.MethodData;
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
    public class MethodService : ProfileService<Method>, IMethodService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MethodService"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public MethodService(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Creates a new method for the given cartridge type.
        /// </summary>
        /// <returns></returns>
        [Tag("ServiceCall")]
        public Method NewMethod(CartridgeType cartridgeType)
        {
            var method = new Method();

            if (this.CanCreateProfile())
            {
                method.Name = this.GetDefaultName();
                // set the cartridge type initially
                method.RequiredCartridgeType = cartridgeType;
            }

            return method;
        }

        /// <summary>
        /// Checks whether the current method is editable (e.g. "Is the Name unique?")
        /// </summary>
        [Tag("ServiceCall")]
        public bool IsMethodEditable(string methodName, List<string> otherMethodNamesList)
        {
            var readOnlyText = Messages.ProfileService_PrefixReadOnly + methodName;

            if (this.CanUpdateProfile() && !otherMethodNamesList.Contains(methodName) && !otherMethodNamesList.Contains(readOnlyText))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Loads the Method list and filters it by the cartridge name.
        /// </summary>
        /// <param name="cartridgeName">Name of the cartridge.</param>
        /// <param name="method">The method.</param>
        /// <returns></returns>
        [Tag("ServiceCall")]
        public ProfileList LoadMethodList(string cartridgeName, Method method)
        {
            var descriptors = new List<EntityDescriptor>();

            if (!string.IsNullOrEmpty(cartridgeName))
            {
                var descriptorEntry = new DescriptorEntry();
                descriptorEntry.DescriptorKey = "CartridgeName";
                descriptorEntry.DescriptorValue = cartridgeName;

                var entityDescriptor = new EntityDescriptor();
                entityDescriptor.LogicalKeys.Add(descriptorEntry);

                descriptors.Add(entityDescriptor);
            }

            return this.LoadProfileList(descriptors, method);
        }

        /// <summary>
        /// Gets the type of the entity.
        /// </summary>
        /// <returns></returns>
        protected override EntityType GetEntityType()
        {
            return EntityType.Method;
        }

        /// <summary>
        /// Gets the name of the entity.
        /// </summary>
        /// <returns></returns>
        protected override string GetEntityName()
        {
            return Messages.ProfileService_Method;
        }

        /// <summary>
        /// Creates a print layout for the given <see cref="Method"/>.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <param name="status">The user status.</param>
        public override void CreatePrintLayout(Method entity, string status)
        {
            if (entity != null)
            {
                var profilePrintLayout = new ProfilePrintLayout(this.GetProfileFileName(entity.Name));
                profilePrintLayout.CreateMethodProfilePrintLayout(entity, status);
                profilePrintLayout.FinalizeDocument();
            }
        }

        /// <summary>
        /// Determines wether the specified <see cref="Profile"/> has equal values as its persistent version.
        /// </summary>
        /// <param name="objectToCompare"></param>
        /// <returns></returns>
        public override bool IsEqualToPersistentVersion(Method objectToCompare)
        {
            if (!this.GetPersistenceService().IsFileExists(EntityType.Method, objectToCompare.Name))
            {
                return false;
            }

            var persistentProfile = this.LoadProfile(objectToCompare.Name, false);
            return persistentProfile.DeepEquals(objectToCompare);
        }

        /// <summary>
        /// Gets the name key.
        /// </summary>
        /// <returns></returns>
        protected override string GetNameKey()
        {
            return Constants.C_Name;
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
        /// Gets the is ivd key.
        /// </summary>
        /// <returns></returns>
        protected override string GetIvdKey()
        {
            return Constants.C_Ivd;
        }

        /// <summary>
        /// Gets the ralsatra key.
        /// </summary>
        protected override string GetRalsatraKey()
        {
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
            profileLoadInformationList.Insert(0, profileLoadInformation);
        }

        /// <summary>
        /// Returns the name that has to be used by default (when creating a new profile or profile snippet)
        /// </summary>
        /// <returns></returns>
        public override string GetDefaultName()
        {
            return Messages.ProfileService_DefaultMethodName;
        }

        /// <summary>
        /// Determines whether a new profile can be created.
        /// </summary>
        /// <returns></returns>
        public override bool CanCreateProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.PCRMethods, GrantType.Create);
        }

        /// <summary>
        /// Determines whether a profile can be read.
        /// </summary>
        /// <returns></returns>
        public override bool CanReadProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.PCRMethods, GrantType.Read);
        }

        /// <summary>
        /// Determines whether the profile can be updated.
        /// </summary>
        /// <returns></returns>
        public override bool CanUpdateProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.PCRMethods, GrantType.Update);
        }

        /// <summary>
        /// Determines whether the profile can be deleted.
        /// </summary>
        /// <returns></returns>
        public override bool CanDeleteProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.PCRMethods, GrantType.Delete);
        }

        /// <summary>
        /// Determines whether the profile can be executed.
        /// </summary>
        /// <returns></returns>
        public override bool CanExecuteProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.PCRMethods, GrantType.Execute);
        }

        /// <summary>
        /// Determines whether the profile can be written.
        /// </summary>
        /// <returns></returns>
        public override bool CanWriteProfile()
        {
            return GetSessionController().HasCrudePermission(PermissionObject.PCRMethods, GrantType.Write);
        }
    }
}

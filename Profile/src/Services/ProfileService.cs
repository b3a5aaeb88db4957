using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Interfaces.CommonServices;
using Welrevia.Infrastructure.Interfaces.Profile;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.UserData;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.Profile.Resources;
using Welrevia.Utility.Exceptions;
using Welrevia.Utility.Internationalization;
using Welrevia.Utility.Logging;
using Unity;
using Microsoft.Practices.Unity.InterceptionExtension;

using iTextSharp.text;
using Color = iTextSharp.text.BaseColor;

namespace Welrevia.Profile.Services
{
    /// <summary>
    /// Base class for all profile services.
    /// </summary>
    /// <typeparam name="T"> Type of the profile. </typeparam>
    public abstract class ProfileService<T> : ServiceBase, IProfileService<T> where T : ElectronicRecord
    {
        private const int MaxNumberOfProfilesToStore = 10;
        private const int DefaultNumberOfDigits = 0;

        /// <summary>
        /// Text color used by print layout
        /// </summary>
        private Color textColor;

        private IPersistenceService persistenceService;
        private ISessionController sessionController;
        private IUserLruService userLruService;
        private ISystemSettingsService settingsService;

        /// <summary>
        /// Constructor using the base class.
        /// </summary>
        /// <param name="container">Unity container.</param>
        protected ProfileService(IUnityContainer container): base(container)
        {
            this.textColor = Color.Black;
        }

        /// <summary>
        /// Creates or returns an instance that implements the IPersistenceService interface.
        /// </summary>
        /// <returns>An instance that implements the IPersistence interface.</returns>
        protected IPersistenceService GetPersistenceService()
        {
            return this.persistenceService ?? (this.persistenceService = this.ResolveService<IPersistenceService>());
        }

        /// <summary>
        /// Creates or returns an instance that implements the ISessionController interface.
        /// </summary>
        /// <returns>An instance that implements the ISessionController interface.</returns>
        protected ISessionController GetSessionController()
        {
            return this.sessionController ?? (this.sessionController = this.ResolveService<ISessionController>());
        }

        /// <summary>
        /// Creates or returns an instance that implements the IUserLruService.
        /// </summary>
        /// <returns>An instance that implements the IUserLruService interface.</returns>
        protected IUserLruService GetUserLruService()
        {
            return this.userLruService ?? (this.userLruService = this.ResolveService<IUserLruService>());
        }

        /// <summary>
        /// Creates or returns an instance that implements the ISystemSettingsService interface.
        /// </summary>
        /// <returns>An instance that implements the ISystemSettingsService.</returns>
        protected ISystemSettingsService GetSettingsService()
        {
            return this.settingsService ?? (this.settingsService = this.ResolveService<ISystemSettingsService>());
        }

        /// <summary>
        /// Gets the entity type.
        /// </summary>
        /// <returns>The entity type.</returns>
        protected abstract EntityType GetEntityType();

        /// <summary>
        /// Key of the name in the logical keys of the dictionary.
        /// </summary>
        /// <returns>Returns the string of the Key.</returns>
        protected abstract string GetNameKey();

        /// <summary>
        /// Key of the IVD flag in the logical keys of the dictionary.
        /// </summary>
        /// <returns>Returns the string of the Key.</returns>
        protected abstract string GetIvdKey();

        /// <summary>
        /// Key of the modification date in the logical keys of the dictionary.
        /// </summary>
        /// <returns>Returns the string of the Key.</returns>
        protected abstract string GetModificationDateKey();

        /// <summary>
        /// Key of the creation date in the logical keys of the dictionary.
        /// </summary>
        /// <returns>Returns the string of the Key.</returns>
        protected abstract string GetCreationDateKey();

        /// <summary>
        /// Key of the Ralsatra flag in the logical keys of the dictionary.
        /// </summary>
        /// <returns>Returns the string of the Key.</returns>
        protected abstract string GetRalsatraKey();

        /// <summary>
        /// Gets the name of the worksheet.
        /// </summary>
        /// <returns>Returns the name of the worksheet.</returns>
        protected abstract string GetEntityName();

        /// <summary>
        /// Creates the print layout.
        /// </summary>
        /// <param name="entity">The profile.</param>
        /// <param name="status">The status.</param>
        [TagAttribute("ServiceCall")]
        public abstract void CreatePrintLayout(T entity, string status); 

        /// <summary>
        /// Is the profile equal to the profile according to the persistence layer.
        /// </summary>
        /// <param name="objectToCompare">The profile to be compared with the profile form the persistence layer.</param>
        /// <returns>True if the profiles are equal, false if not.</returns>
        [TagAttribute("ServiceCall")]
        public abstract bool IsEqualToPersistentVersion(T objectToCompare);

        /// <summary>
        /// Checks whether the profile with the given name exists.
        /// </summary>
        /// <param name="profileName">Name of the profile.</param>
        /// <returns>True if the profile exists, false if not.</returns>
        [TagAttribute("ServiceCall")]
        public bool IsProfileExists(string profileName)
        {
            return this.GetPersistenceService().IsFileExists(this.GetEntityType(), profileName);
        }

        /// <summary>
        /// Deletes the profile with the given name.
        /// </summary>
        /// <param name="name">Name of the profile.</param>
        [TagAttribute("ServiceCall")]
        public virtual void Delete(string name)
        {
            if (!this.CanDeleteProfile())
            {
                throw new WelreviaProfileServiceException(StringFormatter.Format(Messages.ProfileService_InvalidDeleteRights, this.GetEntityName()));
            }

            if (this.PreDelete())
            {
                this.GetPersistenceService().Delete(this.GetEntityType(), name);

                this.GetLogger().Log(LogLevel.Information, LogCategory.General, LogMessages.ProfileService_ProfileDeleted, this.GetEntityName(), name);
                this.PostDelete();
            }
        }

        /// <summary>
        /// Gets all names of profiles.
        /// </summary>
        /// <returns>A list of all profile names.</returns>
        [TagAttribute("ServiceCall")]
        public virtual List<ProfileLoadInformation> GetAllNames()
        {
            return this.GetNamesByFilter(new List<EntityDescriptor>());
        }

        /// <summary>
        /// Gets all names of profiles without any filtering.
        /// </summary>
        /// <returns>A list of all profile names.</returns>
        [TagAttribute("ServiceCall")]
        public virtual List<ProfileLoadInformation> GetAllNamesNotFiltered()
        {
            var filter = new List<EntityDescriptor>();
            var profileLoadInformationList = new List<ProfileLoadInformation>();

            if (this.PreGetAllNamesNotFiltered())
            {
                try
                {
                    Dictionary<string, EntityDescriptor> entityDescriptorList = this.GetPersistenceService().LoadDescriptors(this.GetEntityType(), filter);
                    ProfileLoadInformation profileLoadInformation;

                    foreach (EntityDescriptor entityDescriptor in entityDescriptorList.Values)
                    {
                        profileLoadInformation = this.ParseDictionaryEntries(entityDescriptor);
                        profileLoadInformationList.Add(profileLoadInformation);
                    }
                }
                catch (WelreviaParseException welreviaParseException)
                {
                    throw new WelreviaProfileServiceException(StringFormatter.Format(Messages.ProfileService_InvalidDescriptor), welreviaParseException);
                }
                catch (SystemException runtimeException)
                {
                    throw new WelreviaProfileServiceException(StringFormatter.Format(Messages.ProfileService_InvalidDescriptor), runtimeException);
                }

                this.PostGetAllNamesNotFiltered();
            }

            return profileLoadInformationList;
        }

        /// <summary>
        /// Gets the profile with the given name.
        /// </summary>
        /// <param name="name">Name of the profile.</param>
        /// <param name="checkSignature">Shall the electronic signature be checked?</param>
        /// <returns>The profile.</returns>
        [TagAttribute("ServiceCall")]
        public virtual T GetByName(string name, bool checkSignature)
        {
            T profile = null;

            if (this.PreGetByName())
            {
                if (!this.CanReadProfile())
                {
                    throw new WelreviaProfileServiceException(StringFormatter.Format(Messages.ProfileService_InvalidReadRights, this.GetEntityName()));
                }

                profile = this.LoadProfile(name, checkSignature);
                this.SaveLastRecentlyUsedProfile(profile.Name);
                this.PostGetByName();
            }

            return profile;
        }

        /// <summary>
        /// Saves the given profile.
        /// </summary>
        /// <param name="objectToSave">The profile object to be saved.</param>
        /// <param name="oldName">The old profile name.</param>
        [TagAttribute("ServiceCall")]
        public virtual void Save(T objectToSave, string oldName)
        {
            if (this.PreSave())
            {
                bool isNameChanged = objectToSave.Name != oldName;

                if (!this.CanWriteProfile())
                {
                    throw new WelreviaProfileServiceException(StringFormatter.Format(Messages.ProfileService_InvalidUpdateRights, this.GetEntityName()));
                }

                if (objectToSave.Name == this.GetDefaultName())
                {
                    throw new WelreviaProfileServiceException(StringFormatter.Format(Messages.ProfileService_InvalidFileName, objectToSave.Name));
                }

                if (objectToSave.Ivd && !this.CanCreateIvdProfiles())
                {
                    throw new WelreviaProfileServiceException(Messages.ProfileService_InvalidIvdRights);
                }

                if (this.GetPersistenceService().IsFileExists(this.GetEntityType(), objectToSave.Name))
                {
                    if (isNameChanged)
                    {
                        throw new WelreviaProfileServiceException(StringFormatter.Format(Messages.ProfileService_FileNameAlreadyExists, objectToSave.Name));
                    }

                    T profileInPersistence = this.GetByName(objectToSave.Name, false);
                    if (profileInPersistence.Ivd && !this.CanCreateIvdProfiles())
                    {
                        throw new WelreviaProfileServiceException(Messages.ProfileService_InvalidIvdRights);
                    }

                    if (profileInPersistence.Ralsatra && !this.IsRalsatraUser())
                    {
                        throw new WelreviaProfileServiceException(Messages.ProfileService_InvalidRalsatraRights);
                    }
                }

                if (objectToSave.Ralsatra && !this.IsRalsatraUser())
                {
                    throw new WelreviaProfileServiceException(Messages.ProfileService_InvalidRalsatraRights);
                }

                if (objectToSave.Ivd && !this.CanCreateIvdProfiles())
                {
                    throw new WelreviaProfileServiceException(Messages.ProfileService_InvalidIvdRights);
                }

                var regex = new Regex(@"^[\p{Ll}\p{Lu}\p{Nd} _-]+$");
                if (!regex.IsMatch(objectToSave.Name))
                {
                    throw new WelreviaProfileServiceException(Messages.ProfileService_InvalidFileNameCharacters);
                }

                this.UpdateProfileDetails(objectToSave, isNameChanged);  
 
                this.GetPersistenceService().Save(this.GetEntityType(), objectToSave, objectToSave.Name, !isNameChanged);
                this.SaveLastRecentlyUsedProfile(objectToSave.Name);

                if (isNameChanged)
                {
                    if (string.IsNullOrEmpty(oldName) || oldName == this.GetDefaultName())
                    {
                        this.GetLogger().Log(LogLevel.Information, LogCategory.General, LogMessages.ProfileService_ProfileNameChanged, this.GetEntityName(), objectToSave.Name);
                    }
                    else
                    {
                        this.GetLogger().Log(LogLevel.Information, LogCategory.General, LogMessages.ProfileService_ProfileCopied, this.GetEntityName(), oldName, objectToSave.Name);
                    }
                }
                else
                {
                    this.GetLogger().Log(LogLevel.Information, LogCategory.General, LogMessages.ProfileService_ProfileChanged, this.GetEntityName(), objectToSave.Name);
                }

                this.PostSave();
            }

            return;
        }

        /// <summary>
        /// Gets the names of profiles that must not be offered as targets for the given source profile.
        /// </summary>
        /// <param name="sourceProfileName">Name of the source profile.</param>
        /// <returns>List of excluded profile names.</returns>
        [TagAttribute("ServiceCall")]
        public virtual List<string> GetExcludedProfileNames(string sourceProfileName)
        {
            var excludedProfileNames = new List<string>();
            List<ProfileLoadInformation> profileLoadInformationList = this.GetAllNamesNotFiltered();

            foreach (ProfileLoadInformation profileLoadInformation in profileLoadInformationList)
            {
                if (this.GetDefaultName() != sourceProfileName && profileLoadInformation.Name == sourceProfileName)
                {
                    T sourceProfile = null;

                    try
                    {
                        sourceProfile = this.GetByName(sourceProfileName, false);
                    }
                    catch (WelreviaException)
                    {
                        excludedProfileNames.Add(profileLoadInformation.Name);
                        this.GetLogger().Log(LogLevel.Warning, LogCategory.Persistence, LogMessages.ProfileService_LoadError, profileLoadInformation.Name, this.GetEntityName());
                        continue;
                    }

                    if (!sourceProfile.Ralsatra || this.IsRalsatraUser())
                    {
                        continue;
                    }
                }

                excludedProfileNames.Add(profileLoadInformation.Name);
            }

            if (this.GetDefaultName() == sourceProfileName)
            {
                excludedProfileNames.Add(sourceProfileName);
            }

            return excludedProfileNames;
        }

        /// <summary>
        /// Checks whether the user has the right to create a profile.
        /// </summary>
        /// <returns>True, if the user has the rights, false if not.</returns>
        [TagAttribute("ServiceCallNoLog")]
        public virtual bool CanCreateProfile()
        {
            return false;
        }

        /// <summary>
        /// Checks whether the user has the right to read a profile.
        /// </summary>
        /// <returns>True, if the user has the rights, false if not.</returns>
        [TagAttribute("ServiceCallNoLog")]
        public virtual bool CanReadProfile()
        {
            return false;
        }

        /// <summary>
        /// Checks whether the user has the right to update a profile.
        /// </summary>
        /// <returns>True, if the user has the rights, false if not.</returns>
        [TagAttribute("ServiceCallNoLog")]
        public virtual bool CanUpdateProfile()
        {
            return false;
        }

        /// <summary>
        /// Checks whether the user has the right to delete a profile.
        /// </summary>
        /// <returns>True, if the user has the rights, false if not.</returns>
        [TagAttribute("ServiceCallNoLog")]
        public virtual bool CanDeleteProfile()
        {
            return false;
        }

        /// <summary>
        /// Checks whether the user has the right to execute a profile.
        /// </summary>
        /// <returns>True, if the user has the rights, false if not.</returns>
        [TagAttribute("ServiceCallNoLog")]
        public virtual bool CanExecuteProfile()
        {
            return false;
        }

        /// <summary>
        /// Checks whether the user has the right to write a profile.
        /// </summary>
        /// <returns>True, if the user has the rights, false if not.</returns>
        [TagAttribute("ServiceCallNoLog")]
        public virtual bool CanWriteProfile()
        {
            return false;
        }

        /// <summary>
        /// Checks whether the user is a Ralsatra user.
        /// </summary>
        /// <returns>True, if is a Ralsatra user, false if not.</returns>
        [TagAttribute("ServiceCallNoLog")]
        public virtual bool IsRalsatraUser()
        {
            return this.GetSessionController().HasBinaryPermission(PermissionObject.Ralsatra);
        }

        /// <summary>
        /// Gets the use non IVD profiles permission.
        /// </summary>
        /// <returns>True, if the user is allowed to use non IVD profiles, false if not.</returns>
        [TagAttribute("ServiceCallNoLog")]
        public virtual bool CanUseNonIvdProfiles()
        {
            return this.GetSessionController().HasBinaryPermission(PermissionObject.UseNonIvdProfiles);
        }

        /// <summary>
        /// Gets the create IVD profiles permission.
        /// </summary>
        /// <returns>True, if the user is allowed to create IVD profiles otherwise False.</returns>
        [TagAttribute("ServiceCallNoLog")]
        public virtual bool CanCreateIvdProfiles()
        {
            return this.GetSessionController().HasBinaryPermission(PermissionObject.CreateIvdProfiles);
        }

        /// <summary>
        /// Gets the load broken checksum profiles permission.
        /// </summary>
        /// <returns>True, if the user is allowed to load profiles with broken checksum otherwise False.</returns>
        [TagAttribute("ServiceCallNoLog")]
        public virtual bool CanLoadBrokenChecksumProfiles()
        {
            return this.GetSessionController().HasBinaryPermission(PermissionObject.LoadBrokenChecksumProfiles);
        }

        /// <summary>
        /// Gets the enhanced user setting.
        /// </summary>
        /// <returns>True, if the current user is an enhanced user, otherwise False.</returns>
        [TagAttribute("ServiceCallNoLog")]
        public virtual bool IsEnhancedUser()
        {
            return this.GetSessionController().HasBinaryPermission(PermissionObject.UseEnhancedFilter);
        }

        /// <summary>
        /// Gets the perform QC profile setting.
        /// </summary>
        /// <returns>True, if the current user is allowed to perform a QC profile, otherwise False.</returns>
        [TagAttribute("ServiceCallNoLog")]
        public bool CanPerformQCProfile()
        {
            return this.GetSessionController().HasBinaryPermission(PermissionObject.PerformQCProfile);
        }

        /// <summary>
        /// Sorts the profile load information list so that recently used profiles come first, in their recently used order.
        /// </summary>
        /// <param name="profileLoadInformationList">List of profile load informations.</param>
        /// <param name="recentlyUsedProfileNames">List of last edited profile names.</param>
        /// <returns>Sorted list of profile load informations.</returns>
        protected virtual List<ProfileLoadInformation> Sort(List<ProfileLoadInformation> profileLoadInformationList, List<string> recentlyUsedProfileNames)
        {
            if (recentlyUsedProfileNames.Count == 0)
            {
                return profileLoadInformationList;
            }

            var sortedProfileLoadInformationList = new List<ProfileLoadInformation>();

            var sortedProfileLoadInformation = from lruName in recentlyUsedProfileNames
                                                 join profileLoadInformation in profileLoadInformationList
                                                 on lruName equals profileLoadInformation.Name
                                                 select profileLoadInformation;

            foreach (var information in sortedProfileLoadInformation)
            {
                sortedProfileLoadInformationList.Add(information);
            }

            IEnumerable<ProfileLoadInformation> profileLoadInformationListFiltered =
                from profileLoadInformation in profileLoadInformationList
                where !recentlyUsedProfileNames.Select(lruName => lruName).Contains(profileLoadInformation.Name)
                select profileLoadInformation;

            foreach (var info in profileLoadInformationListFiltered)
            {
                sortedProfileLoadInformationList.Add(info);
            }

            return sortedProfileLoadInformationList;
        }

        /// <summary>
        /// Parses the dictionary entries of the given entity descriptor.
        /// </summary>
        /// <param name="entityDescriptor">Entity descriptor.</param>
        /// <returns>Profile load information.</returns>
        protected virtual ProfileLoadInformation ParseDictionaryEntries(EntityDescriptor entityDescriptor)
        {
            var profileLoadInformation = new ProfileLoadInformation();

            try
            {
                foreach (DescriptorEntry descriptorEntry in entityDescriptor.LogicalKeys)
                {
                    if (descriptorEntry.DescriptorKey.ToUpper(CultureInfo.InvariantCulture) == this.GetNameKey().ToUpper(CultureInfo.InvariantCulture))
                    {
                        profileLoadInformation.Name = descriptorEntry.DescriptorValue;
                        continue;
                    }

                    if (descriptorEntry.DescriptorKey.ToUpper(CultureInfo.InvariantCulture) == this.GetIvdKey().ToUpper(CultureInfo.InvariantCulture))
                    {
                        profileLoadInformation.Ivd = bool.Parse(descriptorEntry.DescriptorValue);
                        continue;
                    }

                    if (descriptorEntry.DescriptorKey.ToUpper(CultureInfo.InvariantCulture) == this.GetModificationDateKey().ToUpper(CultureInfo.InvariantCulture))
                    {
                        profileLoadInformation.LastChange = ElectronicRecord.ParseDescriptorDateTime(descriptorEntry.DescriptorValue);
                        continue;
                    }

                    if (descriptorEntry.DescriptorKey.ToUpper(CultureInfo.InvariantCulture) == this.GetCreationDateKey().ToUpper(CultureInfo.InvariantCulture))
                    {
                        profileLoadInformation.CreationDate = ElectronicRecord.ParseDescriptorDateTime(descriptorEntry.DescriptorValue);
                        continue;
                    }

                    if (descriptorEntry.DescriptorKey.ToUpper(CultureInfo.InvariantCulture) == this.GetRalsatraKey().ToUpper(CultureInfo.InvariantCulture))
                    {
                        profileLoadInformation.Ralsatra = bool.Parse(descriptorEntry.DescriptorValue);
                    }
                }
            }
            catch (SystemException runtimeException)
            {
                throw new WelreviaParseException(runtimeException.Message, runtimeException);
            }

            return profileLoadInformation;
        }

        /// <summary>
        /// Gets a profile list for the given profile load informations with the selected profile.
        /// </summary>
        /// <param name="profile">The profile used to build the selected element.</param>
        /// <param name="profiles">List of all profile load informations.</param>
        /// <returns>Profile list.</returns>
        protected virtual ProfileList GetProfileListWithSelectedProfile(T profile, List<ProfileLoadInformation> profiles)
        {
            var profileList = new ProfileList();

            profileList.Profiles.AddRange(profiles);
            profileList.SelectedProfile = new ProfileLoadInformation();

            if (profile != null && !string.IsNullOrEmpty(profile.Name))
            {
                profileList.SelectedProfile.Name = this.GetUpdatedProfileName(profile);

                bool foundUnmodifiedProfile = false;

                foreach (ProfileLoadInformation profileItem in profileList.Profiles)
                {
                    if (profileItem.Name == profileList.SelectedProfile.Name)
                    {
                        profileList.SelectedProfile = profileItem;
                        foundUnmodifiedProfile = true;
                        break;
                    }
                }

                if (!foundUnmodifiedProfile)
                {
                    profileList.Profiles.Insert(0, profileList.SelectedProfile);
                }
            }

            return profileList;
        }

        /// <summary>
        /// Gets the updated profile name.
        /// </summary>
        /// <param name="profile">Profile.</param>
        /// <returns>The updated profile name.</returns>
        [TagAttribute("ServiceCall")]
        public virtual string GetUpdatedProfileName(T profile)
        {
            var profileName = profile.Name;
            if (profile.Name.StartsWith(ProfileUtilities.UnsavedChangesIndicator, StringComparison.CurrentCulture))
            {
                return profileName;
            }

            if (profile.Name == this.GetDefaultName())
            {
                profileName = ProfileUtilities.NewProfileIndicator + this.GetDefaultName();
                return profileName;
            }

            try
            {
                if (!this.IsEqualToPersistentVersion(profile))
                {
                    profileName = ProfileUtilities.UnsavedChangesIndicator + profileName;
                }
            }
            catch (WelreviaException welreviaException)
            {
                profileName = ProfileUtilities.UnsavedChangesIndicator + profileName;
                this.GetLogger().Log(LogCategory.Exception, welreviaException);
            }

            return profileName;
        }

        /// <summary>
        /// Gets all profile load informations using the given filter.
        /// </summary>
        /// <param name="filter">Filter.</param>
        /// <returns>Load information list.</returns>
        [TagAttribute("ServiceCall")]
        public virtual List<ProfileLoadInformation> GetNamesByFilter(List<EntityDescriptor> filter)
        {
            var profileLoadInformationList = new List<ProfileLoadInformation>();
            var filteredProfileLoadInformationList = new List<ProfileLoadInformation>();

            if (!this.CanReadProfile())
            {
                return filteredProfileLoadInformationList;
            }

            if (this.PreGetNamesByFilter())
            {
                try
                {
                    Dictionary<string, EntityDescriptor> entityDescriptorList = this.GetPersistenceService().LoadDescriptors(this.GetEntityType(), filter);

                    foreach (EntityDescriptor entityDescriptor in entityDescriptorList.Values)
                    {
                        ProfileLoadInformation profileLoadInformation = this.ParseDictionaryEntries(entityDescriptor);
                        
                        if (profileLoadInformation.Ivd || this.CanUseNonIvdProfiles())
                        {
                            filteredProfileLoadInformationList.Add(profileLoadInformation);
                        }
                    }
                }
                catch (SystemException runtimeException)
                {
                    throw new WelreviaProfileServiceException(StringFormatter.Format(Messages.ProfileService_InvalidDescriptor), runtimeException);
                }

                List<string> recentlyUsedProfiles = this.GetLastRecentlyUsedProfiles();
                
                profileLoadInformationList = this.Sort(filteredProfileLoadInformationList, recentlyUsedProfiles);

                if (this.CanCreateProfile())
                {
                    this.AddDefaultProfileEntry(profileLoadInformationList);
                }

                this.PostGetNamesByFilter();
            }

            return profileLoadInformationList;
        }

        /// <summary>
        /// Loads the profile list by the given filter, setting the selected profile.
        /// </summary>
        /// <param name="filter">Filter passed to persistence service.</param>
        /// <param name="profile">The selected profile.</param>
        /// <returns>The profile list to be set in the ViewModel.</returns>
        [TagAttribute("ServiceCall")]
        public virtual ProfileList LoadProfileList(List<EntityDescriptor> filter, T profile)
        {
            List<ProfileLoadInformation> profileLoadInformationList = this.GetNamesByFilter(filter);

            return this.GetProfileListWithSelectedProfile(profile, profileLoadInformationList);
        }

        /// <summary>
        /// Gets the default name, if available.
        /// </summary>
        /// <returns>Default name, string.Empty if not available.</returns>
        [TagAttribute("ServiceCallNoLog")]
        public virtual string GetDefaultName()
        {
            return string.Empty;
        }

        /// <summary>
        /// Loads a profile with the given name from the persistence layer.
        /// </summary>
        /// <param name="name">Name of the Profile.</param>
        /// <param name="checkSignature">Shall the electronic signature be checked?</param>
        /// <returns>The profile.</returns>
        protected virtual T LoadProfile(string name, bool checkSignature)
        {
            return (T)this.GetPersistenceService().Load(this.GetEntityType(), name, checkSignature);
        }

        /// <summary>
        /// Adds a profile load information with the default name.
        /// </summary>
        /// <param name="profileLoadInformationList">List of profile load informations to add to.</param>
        protected virtual void AddDefaultProfileEntry(List<ProfileLoadInformation> profileLoadInformationList)
        {
        }

        /// <summary>
        /// Gets a list of recently used profiles from persistence.
        /// </summary>
        /// <returns>List of "last recently used" profile names.</returns>
        protected virtual List<string> GetLastRecentlyUsedProfiles()
        {
            return new List<string>();
        }

        /// <summary>
        /// Saves the profile name to the recently used profiles queue.
        /// </summary>
        /// <param name="profile">Profiles "last recently used" name.</param>
        protected virtual void SaveLastRecentlyUsedProfile(string profile)
        {
        }

        /// <summary>
        /// Virtual hook method for the CreatePrintLayout, it is called before the CreatePrintLayout method is processed.
        /// </summary>
        /// <returns>True, if the processing of the CreatePrintLayout method should be continued after this call.</returns>
        protected virtual bool PreCreatePrintLayout()
        {
            return true;
        }
        
        /// <summary>
        /// Virtual hook method for the CreatePrintLayout, it is called after the CreatePrintLayout method is processed.
        /// </summary>
        /// <returns>Not used.</returns>
        protected virtual bool PostCreatePrintLayout()
        {
            return true;
        }

        /// <summary>
        /// Virtual hook method for the Delete, it is called before the Delete method is processed.
        /// </summary>
        /// <returns>True, if the processing of the Delete method should be continued after this call.</returns>
        protected virtual bool PreDelete()
        {
            return true;
        }

        /// <summary>
        /// Virtual hook method for the Detele, it is called after the Delete method is processed.
        /// </summary>
        /// <returns>Not used.</returns>
        protected virtual bool PostDelete()
        {
            return true;
        }

        /// <summary>
        /// Virtual hook method for the GetAllNames, it is called before the GetAllNames method is processed.
        /// </summary>
        /// <returns>True, if the processing of the GetAllNames method should be continued after this call.</returns>
        protected virtual bool PreGetAllNames()
        {
            return true;
        }

        /// <summary>
        /// Virtual hook method for the GetAllNames, it is called after the GetAllNames method is processed.
        /// </summary>
        /// <returns>Not used.</returns>
        protected virtual bool PostGetAllNames()
        {
            return true;
        }

        /// <summary>
        /// Virtual hook method for the GetByName, it is called before the GetByName method is processed.
        /// </summary>
        /// <returns>True, if the processing of the GetByName method should be continued after this call.</returns>
        protected virtual bool PreGetByName()
        {
            return true;
        }

        /// <summary>
        /// Virtual hook method for the GetByName, it is called after the GetByName method is processed.
        /// </summary>
        /// <returns>Not used.</returns>
        protected virtual bool PostGetByName()
        {
            return true;
        }

        /// <summary>
        /// Virtual hook method for the IsEqualToPersistentVersion, it is called before the IsEqualToPersistentVersion method is processed.
        /// </summary>
        /// <returns>True, if the processing of the IsEqualToPersistentVersion method should be continued after this call.</returns>
        protected virtual bool PreIsEqualToPersistentVersion()
        {
            return true;
        }

        /// <summary>
        /// Virtual hook method for the IsEqualToPersistentVersion, it is called after the IsEqualToPersistentVersion method is processed.
        /// </summary>
        /// <returns>Not used.</returns>
        protected virtual bool PostIsEqualToPersistentVersion()
        {
            return true;
        }

        /// <summary>
        /// Virtual hook method for the Save, it is called before the Save method is processed.
        /// </summary>
        /// <returns>True, if the processing of the Save method should be continued after this call.</returns>
        protected virtual bool PreSave()
        {
            return true;
        }

        /// <summary>
        /// Virtual hook method for the Save, it is called after the Save method is processed.
        /// </summary>
        /// <returns>Not used.</returns>
        protected virtual bool PostSave()
        {
            return true;
        }

        /// <summary>
        /// Virtual hook method for the GetNamesByFilter, it is called before the GetNamesByFilter method is processed.
        /// </summary>
        /// <returns>True, if the processing of the GetNamesByFilter method should be continued after this call.</returns>
        protected virtual bool PreGetNamesByFilter()
        {
            return true;
        }

        /// <summary>
        /// Virtual hook method for the GetNamesByFilter, it is called after the GetNamesByFilter method is processed.
        /// </summary>
        /// <returns>Not used.</returns>
        protected virtual bool PostGetNamesByFilter()
        {
            return true;
        }

        /// <summary>
        /// Virtual hook method for the GetAllNamesNotFiltered, it is called before the GetAllNamesNotFiltered method is processed.
        /// </summary>
        /// <returns>True, if the processing of the GetAllNamesNotFiltered method should be continued after this call.</returns>
        protected virtual bool PreGetAllNamesNotFiltered()
        {
            return true;
        }

        /// <summary>
        /// Virtual hook method for the GetAllNamesNotFiltered, it is called after the GetAllNamesNotFiltered method is processed.
        /// </summary>
        /// <returns>Not used.</returns>
        protected virtual bool PostGetAllNamesNotFiltered()
        {
            return true;
        }

        /// <summary>
        /// Get the full file path to the source file, used for printing.
        /// </summary>
        /// <param name="profileName">The source profile name.</param>
        /// <returns>The full file path including filename.</returns>
        protected string GetProfileFileName(string profileName)
        {
            string fileName = profileName + "_" + DateTime.Now.ToString("yyMMddHHmmss", CultureInfo.InvariantCulture) + PrintLayout.ProfilePrintLayout.PdfFileExtension;

            return Path.GetTempPath() + fileName;
        }

        /// <summary>
        /// Sets or clears the read-only mark of the files of this profile type.
        /// </summary>
        /// <param name="readOnly">True to mark the files read-only, false to clear the mark.</param>
        protected void SetProfileFilesReadOnly(bool readOnly)
        {
            string directory = this.GetPersistenceService().GetEntityDir(this.GetEntityType());
            if (!Directory.Exists(directory))
            {
                return;
            }

            foreach (string file in Directory.GetFiles(directory))
            {
                FileAttributes attributes = File.GetAttributes(file);
                File.SetAttributes(file, readOnly ? attributes | FileAttributes.ReadOnly : attributes & ~FileAttributes.ReadOnly);
            }
        }

        /// <summary>
        /// Updates the profile details (version, creation and change dates and user).
        /// </summary>
        /// <param name="objectToSave">The profile.</param>
        /// <param name="isNameNew">True, if the name is new and not already existing.</param>
        protected virtual void UpdateProfileDetails(T objectToSave, bool isNameNew)
        {
            if (isNameNew || string.IsNullOrEmpty(objectToSave.Version))
            {
                objectToSave.Version = ProfileUtilities.ProfileInitialVersion;
            }
            else
            {
                int intVersion;
                try
                {
                    double numericVersion = double.Parse(objectToSave.Version, CultureInfo.InvariantCulture);
                    intVersion = (int)numericVersion;
                }
                catch (SystemException)
                {
                    throw new WelreviaProfileServiceException(
                        StringFormatter.Format(Messages.ProfileService_InvalidVersion, objectToSave.Version));
                }

                intVersion = intVersion + 1;
                objectToSave.Version = intVersion.ToString(CultureInfo.InvariantCulture);
            }

            if (isNameNew)
            {
                objectToSave.CreationDate = DateTime.Now;
            }

            objectToSave.LastChange = DateTime.Now;
            objectToSave.UserId = this.GetSessionController().GetCurrentUserName();
        }
    }
}

using System.Collections.Generic;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.Utilities;

namespace Welrevia.Infrastructure.Interfaces.Profile
{
    /// <summary>
    /// Common storage and permission contract for all profile types. Save takes the old name
    /// because a rename writes the renamed fields to new storage instead of changing the stored
    /// entry, so the existing signature is not broken. GetByName checks the signature only when
    /// checkSignature is true. Whether profiles with a broken checksum may be loaded at all is
    /// answered separately by CanLoadBrokenChecksumProfiles. GetAllNamesNotFiltered returns every
    /// name, while GetAllNames and GetNamesByFilter may return fewer.
    /// </summary>
    public interface IProfileService<T> : IService
    {
       /// <summary>
        /// Creates a Print Layout for given profile
        /// </summary>
        void CreatePrintLayout(T entity, string status);

        /// <summary>
        /// Checks if given profile exists.
        /// </summary>
        /// <param name="profileName">The profile name.</param>
        bool IsProfileExists(string profileName);

        /// <summary>
        /// Deletes profile.
        /// </summary>
		/// <param name="name">The profile name</param>
        void Delete(string name);

        /// <summary>
        /// Gets names of all profiles
        /// </summary>
        /// <returns>List of profile names</returns>
        List<ProfileLoadInformation> GetAllNames();
        
        /// <summary>
        /// Return the name of all profiles without any filtering
        /// </summary>
        /// <returns>List of all profile names</returns>
        List<ProfileLoadInformation> GetAllNamesNotFiltered();

        /// <summary>
        /// Returns list of names for given filter
        /// </summary>
        /// <param name="filter">list of entity filters</param>
        /// <returns>List of filtered profile names</returns>
        List<ProfileLoadInformation> GetNamesByFilter(List<EntityDescriptor> filter);

        /// <summary>
        /// Loads profile by name.
        /// </summary>
        /// <param name="name">Profile name</param>
        /// <param name="checkSignature">Checks signature if is true</param>
        /// <returns>Profile</returns>
        T GetByName(string name, bool checkSignature);

        /// <summary>
        /// Gets a value indicating whether given profile is equal to the persistent database profile.
        /// </summary>
        /// <param name="objectToCompare">The object to compare.</param>
        /// <returns>
        /// True if profiles are equal
        /// </returns>
        bool IsEqualToPersistentVersion(T objectToCompare);

        /// <summary>
        /// Stores the profile in data store with adjusted the name. Old name is used to rename the profile
        /// fields [Name, HitMask] and creating new storage to avoid signature broken.
        /// </summary>
        /// <param name="objectToSave">Profile object</param>
        /// <param name="oldName">Old name of profile</param>
        void Save(T objectToSave, string oldName);
        
        /// <summary>
        /// Loads the profiles.
        /// </summary>
        /// <param name="sourceProfileName">Source profile name as Marker.</param>
        List<string> GetExcludedProfileNames(string sourceProfileName);
        
        /// <summary>Gets the updated profile name.</summary>
        string GetUpdatedProfileName(T profile);

        /// <summary>
		/// Loads the profile list.
		/// </summary>
		/// <param name="filter">The filter for names of profiles.</param>
		/// <param name="profile">The profile.</param>
		ProfileList LoadProfileList(List<EntityDescriptor> filter, T profile);

		#region User Permissions
		/// <summary>Determines whether this user can create profile.</summary>
		bool CanCreateProfile();

		/// <summary>The the this use can read profile.</summary>
		bool CanReadProfile();

        /// <summary>Determines whether profile is updatable.</summary>
        bool CanUpdateProfile();

        /// <summary>Determines whether profile can be deleted.</summary>
        bool CanDeleteProfile();

        /// <summary>Determines whether profile can be executed.</summary>
        bool CanExecuteProfile();

        /// <summary>Determines whether profile can be wrote to removable memory.</summary>
        bool CanWriteProfile();

        /// <summary>Determines whether this user Is ralsatra user.</summary>
        bool IsRalsatraUser();

		/// <summary> Determines whether this user can use non ivd profiles.</summary>
		bool CanUseNonIvdProfiles();

		/// <summary> Determines whether this user can create profiles for IVD environment.</summary>
		bool CanCreateIvdProfiles();

        /// <summary>Determines whether this use can load broken checksum profiles.</summary>
        bool CanLoadBrokenChecksumProfiles();

        /// <summary>Determines whether this user is member of enhanced or administrator user group.</summary>
        bool IsEnhancedUser();

		/// <summary>Determines whether this user can perform qc profile.</summary>
		bool CanPerformQCProfile();
		#endregion
    }
}

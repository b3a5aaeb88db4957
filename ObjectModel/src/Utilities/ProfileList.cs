using System.Collections.Generic;
using System.ComponentModel;


using Welrevia.ObjectModel.BaseClasses;

namespace Welrevia.ObjectModel.Models.Utilities
{
    using System.Collections.Generic;

    /// <summary>
    /// Provides a wrapper for a generic list of the type ProfileLoadInformation.
    /// ProfileLoadInformation holds information like IVD or RALSATRA flag.
    /// </summary>
    public class ProfileList : ModelBase
    {
        /// <summary>
        /// A list of various input kits.
        /// </summary>
        private List<ProfileLoadInformation> profiles;

        private ProfileLoadInformation selectedProfile;

        public ProfileList()
        {
            LicenseManager.Validate(typeof(ProfileList));

            // Created here so Profiles is never null.
            profiles = new List<ProfileLoadInformation>();
        }

        /// <summary>
        /// List of Profiles.
        /// </summary>
        public List<ProfileLoadInformation> Profiles
        {
            // Getter only, so the list instance cannot be replaced, but callers can change its
            // contents without any change notification.
            get => profiles;
        }

        /// <summary>
        /// The input kit that is currently selected.
        /// </summary>
        public ProfileLoadInformation SelectedProfile
        {
            get => selectedProfile;
            set
            {
                // Assigning the already selected profile again raises no notification.
                if (selectedProfile == value)
                {
                    return;
                }

                selectedProfile = value;
                OnPropertyChanged("SelectedProfile");
            }
        }
    }
}

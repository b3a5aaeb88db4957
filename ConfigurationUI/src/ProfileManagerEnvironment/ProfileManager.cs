/*
 * Holds a profile type name and calls OnPropertyChanged with the name "ProfileType" only when the
 * setter receives a different value.
 */
using Welrevia.ObjectModel.BaseClasses;
namespace Welrevia.ConfigurationUI.ProfileManagerEnvironment
{
  public class ProfileManager : ModelBase
    {
        private string _profileType;
        public ProfileManager(string profileTypeName)
        {
            // Setting the field directly here raises no change notification.
            _profileType = profileTypeName;
        }

        /// <summary>
        /// Profile type name
        /// </summary>
        public string ProfileType
        {
            get { return _profileType; }
            set
            {
                // String == compares text, so assigning an equal string returns early and raises
                // no notification.
                if (_profileType == value)
                    return;

                _profileType = value;
                OnPropertyChanged("ProfileType");
            }
        }
    }
}

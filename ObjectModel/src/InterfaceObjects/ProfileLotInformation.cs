namespace Welrevia.ObjectModel.Models.InterfaceObjects
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// A marker profile with the lot number used.
    /// </summary>
    [Serializable]
    public class ProfileLotInformation : ModelBase
    {
        private string profileName;
        private string lotNumber;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProfileLotInformation"/> class.
        /// </summary>
        public ProfileLotInformation()
        {
        }

        /// <summary>
        /// Gets or sets the name of the profile.
        /// </summary>
        public string ProfileName
        {
            get { return this.profileName; }

            set
            {
                if (this.profileName != value)
                {
                    this.profileName = value;
                    this.OnPropertyChanged("ProfileName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the lot number.
        /// </summary>
        public string LotNumber
        {
            get { return this.lotNumber; }

            set
            {
                if (this.lotNumber != value)
                {
                    this.lotNumber = value;
                    this.OnPropertyChanged("LotNumber");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="ProfileLotInformation"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public ProfileLotInformation DeepClone()
        {
            return (ProfileLotInformation)this.Clone();
        }
    }
}

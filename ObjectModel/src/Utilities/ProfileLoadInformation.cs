/*
 * Carries a profile's name, its IVD and Ralsatra flags, and its last-change and creation dates.
 * Each setter raises OnPropertyChanged with the property name only when the value actually
 * changes. DeepClone returns Clone() cast to this type, and ToString shows the name, or an empty
 * string when there is none.
 */
using System;
using System.ComponentModel;
using System.Linq;


using Microsoft.Practices.EnterpriseLibrary.Validation;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.Utility.Collections;
using Welrevia.Utility.Exceptions;
using Welrevia.Utility.Internationalization;

namespace Welrevia.ObjectModel.Models.Utilities
{
    /// <summary>
    /// Serializable lets runtime serialization include all five fields declared here.
    /// </summary>
    [Serializable]
    public class ProfileLoadInformation : ModelBase
    {
        private string name;
        private DateTime lastChange;
        private bool ivd;
        private bool ralsatra;
        private DateTime creationDate;

        public ProfileLoadInformation()
        {
            LicenseManager.Validate(typeof(ProfileLoadInformation));
        }

        /// <summary>
        /// Name of the profile
        /// </summary>
        public string Name
        {
            get => name;
            set
            {
                // Returning early on an equal value keeps an assignment of the same name from
                // raising a change notification. String equality here is ordinal and
                // case-sensitive, so changing only the case still raises it.
                if (name == value)
                {
                    return;
                }

                name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Flag if the Profile is from a kit of the diagnostic business unit
        /// </summary>
        public bool Ivd
        {
            get => ivd;
            set
            {
                if (ivd == value)
                {
                    return;
                }

                ivd = value;
                OnPropertyChanged("Ivd");
            }
        }

        public DateTime LastChange
        {
            get => lastChange;
            set
            {
                // DateTime equality compares ticks only, so assigning the same instant with a
                // different DateTimeKind neither stores the new Kind nor raises LastChange.
                if (lastChange == value)
                {
                    return;
                }

                lastChange = value;
                OnPropertyChanged("LastChange");
            }
        }

        /// <summary>
        /// Flag if the Profile is from a Ralsatra kit
        /// </summary>
        public bool Ralsatra
        {
            get => ralsatra;
            set
            {
                if (ralsatra != value)
                {
                    ralsatra = value;
                    OnPropertyChanged("Ralsatra");
                }
            }
        }

        /// <summary>
        /// Creation date of the profile.
        /// </summary>
        public DateTime CreationDate
        {
            get => creationDate;
            set
            {
                if (creationDate != value)
                {
                    creationDate = value;
                    OnPropertyChanged("CreationDate");
                }
            }
        }

        public ProfileLoadInformation DeepClone()
        {
            // The explicit cast throws InvalidCastException if Clone returns some other type.
            return (ProfileLoadInformation)Clone();
        }

        public override string ToString()
        {
            // A null name is turned into string.Empty, so ToString never returns null.
            if (string.IsNullOrEmpty(name))
            {
                return string.Empty;
            }

            return name;
        }
    }
}

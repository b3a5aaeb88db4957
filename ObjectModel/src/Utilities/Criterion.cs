using System;
using System.ComponentModel;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.Utility.Exceptions;
using Welrevia.Utility.Internationalization;

namespace Welrevia.ObjectModel.Models.Utilities
{
    /// <summary>
    /// Represents a set of limits and is part of the description of the 'where' part of
    /// the plate templates
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class Criterion<T> : ModelBase
    {
        private string name;
        private T lowerLimit;
        private T upperLimit;

        /// <summary>
        /// Standard-Contructor
        /// </summary>
        public Criterion()
        {
            // LicenseManager.Validate throws a LicenseException when no valid license can be
            // granted, so construction fails at that point.
            LicenseManager.Validate(typeof(Criterion<T>));
        }

        /// <summary>
        /// Name of the criterion
        /// </summary>
        public string Name
        {
            get => name;
            set
            {
                // Notifies only on a real change, so assigning the current name again raises no
                // PropertyChanged.
                if (name != value)
                {
                    name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Lower limit of this criterion
        /// </summary>
        public T LowerLimit
        {
            get => lowerLimit;
            set
            {
                // For a reference type T the current limit must not be null, since Equals is
                // called on it before comparing.
                if (lowerLimit.Equals(value) == false)
                {
                    lowerLimit = value;
                    OnPropertyChanged("LowerLimit");
                }
            }
        }

        /// <summary>
        /// Upper limit of this criterion
        /// </summary>
        public T UpperLimit
        {
            get => upperLimit;
            set
            {
                // Same rule as LowerLimit: a null current limit of a reference type T makes Equals
                // throw.
                if (upperLimit.Equals(value) == false)
                {
                    upperLimit = value;
                    OnPropertyChanged("UpperLimit");
                }
            }
        }

        /// <summary>
        /// Flag if the upper limit is used in this criterion.
        /// </summary>
        [Obsolete("Don't use this member - use the value true instead")]
        private bool upperLimitUsed;

        /// <summary>
        /// Excluded from XML serialization, so after XML deserialization this flag is always false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Obsolete("Don't use this property - use the value true instead")]
        public bool UpperLimitUsed
        {
            get => upperLimitUsed;
            set
            {
                if (upperLimitUsed != value)
                {
                    upperLimitUsed = value;
                    OnPropertyChanged("UpperLimitUsed");
                }
            }
        }

        /// <summary>
        /// Flag if the lower limit is used in this criterion.
        /// </summary>
        [Obsolete("Don't use this member - use the value true instead")]
        private bool lowerLimitUsed;

        [Obsolete("Don't use this property - use the value true instead")]
        [System.Xml.Serialization.XmlIgnore]
        public bool LowerLimitUsed
        {
            get => lowerLimitUsed;
            set
            {
                if (lowerLimitUsed != value)
                {
                    lowerLimitUsed = value;
                    OnPropertyChanged("LowerLimitUsed");
                }
            }
        }

        /// <summary>
        /// This validation checks that the low limit is always smaller or equal to the upper limit
        /// </summary>
        /// <param name="results">Holds any validation errors found</param>
        [SelfValidation]
        public void CheckLowLimitIsLessOrEqualsUpperLimit(ValidationResults results)
        {
            // When IsValidationTurnedOf is set, the check is skipped and no result is added.
            if (!IsValidationTurnedOf)
            {
                // Check that the lower limit is smaller than the upper limit
                WelreviaAssertion.Assert(lowerLimit.GetType().GetInterface("IComparable") != null);
                // T must implement IComparable; otherwise these casts yield null and CompareTo
                // cannot be called.
                IComparable lowerLimitComparable = lowerLimit as IComparable;
                IComparable upperLimitComparable = upperLimit as IComparable;

                if (lowerLimitComparable.CompareTo(upperLimitComparable) >= 0)
                {
                    string message = StringFormatter.Format(Resources.Messages.Utilities_Criterion,
                        lowerLimit, upperLimit);

                    results.AddResult(new ValidationResult(message, this, string.Empty, string.Empty, null));
                }
            }
        }

        /// <summary>
        /// Returns the inherited Clone result typed as Criterion&lt;T&gt;; the cast throws if Clone
        /// returns another type.
        /// </summary>
        public Criterion<T> DeepClone()
        {
            return (Criterion<T>)Clone();
        }
    }
}

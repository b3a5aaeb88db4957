using WelreVia.Shared.Exceptions;
using System;
using System.ComponentModel;


namespace Welrevia.Infrastructure.Mvvm
{
    /// <summary>
    /// Extended <see cref="PropertyChangedEventArgs"/> which provides the old and new value of the property which changed.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class WelreviaPropertyChangedEventArgs : PropertyChangedEventArgs
    {
        #region Private Fields

        //backend variables
        private object _oldValue;
        private object _newValue;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaPropertyChangedEventArgs"/> class.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        public WelreviaPropertyChangedEventArgs(String propertyName, object oldValue, object newValue)
            : base(propertyName)
        {
            // The base constructor has already stored the property name by now; only then can
            // Validate throw a LicenseException.
            LicenseManager.Validate(typeof(WelreviaPropertyChangedEventArgs));

            LicenseChecks.DoPropertyChecks();

            // Both values are stored as given, with no null check; either may be null, for example
            // when a property is first set or cleared.
            OldValue = oldValue;
            NewValue = newValue;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Gets the old value.
        /// </summary>
        /// <value>The old value.</value>
        public object OldValue
        {
            get { return _oldValue; }
            // Private setters keep the arguments unchanged once raised, so every handler sees the
            // same old and new value.
            private set { _oldValue = value; }
        }

        /// <summary>
        /// Gets the new value.
        /// </summary>
        /// <value>The new value.</value>
        public object NewValue
        {
            get { return _newValue; }
            private set { _newValue = value; }
        }

        #endregion Public Properties
    }
}

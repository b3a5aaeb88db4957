using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;
using Welrevia.Controls.Resources;
using Welrevia.Utility.BaseClasses;

namespace Welrevia.Controls
{
    /// <summary>
    /// Converter that inverses the bool value.
    /// </summary>
    [LicenseProvider(typeof(Controls_License))]
    public class BoolToOppositeBoolConverter : IValueConverter
    {
        #region Constructor(s)
        /// <summary>
        /// Initializes a new instance of the <see cref="BoolToOppositeBoolConverter"/> class.
        /// </summary>
        public BoolToOppositeBoolConverter()
        {
            License license = LicenseManager.Validate(typeof(BoolToOppositeBoolConverter), this);
        }
        #endregion Constructor(s)

        #region Public Methods
        /// <summary>
        /// Converts a value. 
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(bool))
            {
                throw new InvalidOperationException(Messages.NeedBoolTarget_Txt);
            }

            return !((bool)value);
        }

        /// <summary>
        /// Converts a value. 
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}

using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;

using Welrevia.Utility.BaseClasses;
using Welrevia.Utility.Exceptions;

namespace Welrevia.Controls
{
    /// <summary>
    /// Converter for <see cref="Double" /> and <see cref="Int32" /> to <see cref="Double" />.
    /// </summary>
    [LicenseProvider(typeof(Controls_License))]
    public class PositiveDoubleConverter : IValueConverter
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public PositiveDoubleConverter()
        {
            LicenseManager.Validate(typeof(PositiveDoubleConverter));
        }

        /// <summary>
        /// Method to convert a value using the provided additional infos.
        /// </summary>
        /// <param name="value"><see cref="Double" /> </param>
        /// <param name="targetType">Not used.</param>
        /// <param name="parameter">Not used.</param>
        /// <param name="culture">Not used.</param>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double actualValue;

            if (value is int)
            {
                int intValue = (int)value;
                actualValue = intValue ;
            }
            else if (value is double)
            {
                actualValue = (double)value;
            }
            else
            {
                return null;
            }

            if (actualValue >= 0)
            {
                return actualValue;
            }

            return null;
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException(Welrevia.Utility.Resources.Exceptions.PositiveDoubleConverter_NotImplementedException);
        }
    }
}

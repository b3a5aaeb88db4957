/*
 * An identity IValueConverter: Convert and ConvertBack both return the incoming value unchanged
 * and ignore the target type, parameter and culture.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;


namespace Welrevia.Controls
{
    [LicenseProvider(typeof(Controls_License))]
    public class DebugConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
		
		public DebugConverter() : base()
        {
            // If LicenseManager throws, markup that creates this converter fails at that point.
            LicenseManager.Validate(typeof(DebugConverter));
        }
    }
}

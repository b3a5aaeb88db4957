using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Welrevia.Controls
{
    /// <summary>
    /// Converts a <see cref="Visibility"/> to true when visible, and a bool back to visible or collapsed.
    /// </summary>
    [ValueConversion(typeof(Visibility), typeof(bool))]
    public class VisibilityToBoolConverter : IValueConverter
    {
        /// <summary>
        /// Converts a visibility to a bool value.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Visibility && (Visibility)value == Visibility.Visible;
        }

        /// <summary>
        /// Converts a bool value to a visibility.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value is bool && (bool)value) ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}

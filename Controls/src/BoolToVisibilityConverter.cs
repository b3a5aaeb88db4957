using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Welrevia.Controls
{
    /// <summary>
    /// Converts a bool value to a <see cref="Visibility"/> as the <see cref="Mapping"/> says, and back.
    /// </summary>
    [ValueConversion(typeof(bool), typeof(Visibility))]
    public class BoolToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Gets or sets the mapping of the bool values to visibilities.
        /// A converter parameter that names a <see cref="BoolToVisibilityConverterMapping"/> overrides it.
        /// </summary>
        public BoolToVisibilityConverterMapping Mapping { get; set; }

        /// <summary>
        /// Converts a bool value to a visibility.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            BoolToVisibilityConverterMapping mapping = this.GetMapping(parameter);
            bool isVisible = (value is bool && (bool)value) == (mapping == BoolToVisibilityConverterMapping.VisibleCollapsed || mapping == BoolToVisibilityConverterMapping.VisibleHidden);
            if (isVisible)
            {
                return Visibility.Visible;
            }

            return (mapping == BoolToVisibilityConverterMapping.VisibleHidden || mapping == BoolToVisibilityConverterMapping.HiddenVisible) ? Visibility.Hidden : Visibility.Collapsed;
        }

        /// <summary>
        /// Converts a visibility back to a bool value.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            BoolToVisibilityConverterMapping mapping = this.GetMapping(parameter);
            bool isVisible = value is Visibility && (Visibility)value == Visibility.Visible;
            return isVisible == (mapping == BoolToVisibilityConverterMapping.VisibleCollapsed || mapping == BoolToVisibilityConverterMapping.VisibleHidden);
        }

        private BoolToVisibilityConverterMapping GetMapping(object parameter)
        {
            BoolToVisibilityConverterMapping mapping;
            if (parameter is BoolToVisibilityConverterMapping)
            {
                return (BoolToVisibilityConverterMapping)parameter;
            }

            if (parameter is string && Enum.TryParse((string)parameter, out mapping))
            {
                return mapping;
            }

            return this.Mapping;
        }
    }
}

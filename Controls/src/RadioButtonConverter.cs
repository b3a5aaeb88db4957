using System;
using System.Globalization;
using System.Windows.Data;

namespace Welrevia.Controls
{
    /// <summary>
    /// Binds the IsChecked of a radio button to an enum value: the button is checked when the value equals the
    /// converter parameter, and checking it sets the value to the parameter.
    /// </summary>
    /// <typeparam name="T">The enum type.</typeparam>
    public class RadioButtonConverter<T> : IValueConverter
        where T : struct
    {
        /// <summary>
        /// Returns true when the value equals the enum value that the parameter names.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is T && ((T)value).Equals(GetParameterValue(parameter));
        }

        /// <summary>
        /// Returns the enum value that the parameter names when the button is checked, else leaves the value alone.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool && (bool)value)
            {
                return GetParameterValue(parameter);
            }

            return Binding.DoNothing;
        }

        private static T GetParameterValue(object parameter)
        {
            if (parameter is T)
            {
                return (T)parameter;
            }

            return (T)Enum.Parse(typeof(T), System.Convert.ToString(parameter, CultureInfo.InvariantCulture));
        }
    }
}

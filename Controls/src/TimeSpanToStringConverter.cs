using System;
using System.Windows.Data;
using System.Globalization;
using Welrevia.Utility.Internationalization;
using Welrevia.Controls.Resources;
using Welrevia.Utility.Exceptions;

namespace Welrevia.Controls
{
    /// <summary>
    /// Converts a <see cref="TimeSpan"/> to string.
    /// </summary>
    [ValueConversion(typeof(TimeSpan), typeof(string))]
    public class TimeSpanToStringConverter : IValueConverter
    {
        private static TimeSpan _TWO_MINUTES = TimeSpan.FromMinutes(2);
        private static TimeSpan _ONE_SECOND = TimeSpan.FromSeconds(1);
        private static TimeSpan _ONE_MINUTE = TimeSpan.FromMinutes(1);
        private static TimeSpan _HALF_MINUTE = TimeSpan.FromSeconds(30);

        #region IValueConverter Members

        /// <summary>
        /// Converts the specified value.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns <see langword="null"/>, the valid <see langword="null"/> value is used.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            TimeSpan timeSpan = (TimeSpan)value;
            if (timeSpan >= _TWO_MINUTES)
            {
                return
                StringFormatter.Format(Labels.ProgressTimeSpan_AboutMinutes, Math.Round(timeSpan.TotalMinutes));
            }
            else if (timeSpan < _TWO_MINUTES && timeSpan >= _ONE_MINUTE)
            {
                return Labels.ProgressTimeSpan_AboutOneMinute;
            }
            else if (timeSpan < _ONE_MINUTE && timeSpan >= _HALF_MINUTE)
            {
                return Labels.ProgressTimeSpan_LessThanOneMinute;
            }
            else if (timeSpan < _HALF_MINUTE)
            {
                if (timeSpan > _ONE_SECOND)
                {
                    return
                        StringFormatter.Format(Labels.ProgressTimeSpan_AboutSeconds, Math.Round(timeSpan.TotalSeconds));
                }
                else if (timeSpan == _ONE_SECOND)
                {
                    return Labels.ProgressTimeSpan_AboutOneSecond;
                }
                else if (timeSpan == TimeSpan.Zero)
                {
                    return string.Empty;
                }
                else if (timeSpan.Ticks == 1)
                {
                    return Labels.ProcessCompleted;
                }
                else if (timeSpan < TimeSpan.Zero)
                {
                    return string.Empty;
                }
                else
                {
                    // Under one second
                    return Labels.ProgressTimeSpan_AboutOneSecond;
                }
            }

            WelreviaAssertion.Assert(false);
            return string.Empty;
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns <see langword="null"/>, the valid <see langword="null"/> value is used.
        /// </returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}

/*
 * Turns an int or double binding value into display text in one direction only. Values outside the
 * optional RangeStart..RangeEnd bounds become null, values with an entry in Replacements become
 * that entry's text, and the rest are formatted with the culture and an optional format string
 * passed as the converter parameter.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Collections.Generic;
using System.ComponentModel;

namespace Welrevia.Controls
{
    [LicenseProvider(typeof(Controls_License))]
    public class NumberReplacementConverter : IValueConverter
    {
        private Dictionary<double, string> replacements;
        private double? rangeStart = null;
        private double? rangeEnd = null;

        public NumberReplacementConverter()
        {
            LicenseManager.Validate(typeof(NumberReplacementConverter));
            Replacements = new Dictionary<double, string>();
        }

        public Dictionary<double, string> Replacements
        {
            get { return replacements; }
            private set { replacements = value; }
        }

        public double? RangeStart
        {
            get { return rangeStart; }
            set { rangeStart = value; }
        }

        public double? RangeEnd
        {
            get { return rangeEnd; }
            set { rangeEnd = value; }
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double doubleValue;

            // Only double and int count as numbers; an int 3 becomes 3.0 so it matches a
            // Replacements key of 3.0, while any other type, even float or decimal, comes back as
            // its ToString text and null stays null.
            if (value is double)
                doubleValue = (double)value;
            else if (value is int)
            {
                int intVal = (int)value;
                doubleValue = (double)intVal;
            }
            else
                return value == null ? null : value.ToString();

            //Check if the input value is in the range - otherwise return null
            if (this.RangeStart != null && doubleValue < this.RangeStart)
                return null;
            // Both bounds are inclusive and each is skipped while null; with RangeStart 0 and
            // RangeEnd 10, 10 passes and 10.5 returns null.
            if (this.RangeEnd != null && doubleValue > this.RangeEnd)
                return null;

            if (this.Replacements.ContainsKey(doubleValue))
                return this.Replacements[doubleValue];

            string param = parameter as string;
            if (!string.IsNullOrEmpty(param))
                return doubleValue.ToString(param, culture);

            return doubleValue.ToString(culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}

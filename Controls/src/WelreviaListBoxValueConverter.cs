using System;
using System.Windows;
using System.Windows.Data;
using System.Collections.Generic;
using System.Text;
using Welrevia.Utility.Collections;

namespace Welrevia.Controls
{
    /// <summary>
    /// converts a state name to the name of the color used to display it
    /// </summary>
    public class StateConvertor : IValueConverter
    {        
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A non-string value throws InvalidCastException. Matching is exact and
            // case-sensitive.
            switch ((string)value)
            {
                case "Occupied": return "Red";
                case "Empty": return "Green";
                case "Unknown": return "Silver";
                case "SysReject": return "Orange";
            }
            // Any other state, null included, yields null.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only.
            throw new NotSupportedException();
        }



    }

    /// <summary>
    /// converts a list box's SelectedRowIndexes to a string
    /// </summary>
    [ValueConversion(typeof(WelreviaObservableList<int>), typeof(string))]
    public class SelectedRowIndexesToStringConverter : IValueConverter
    {
        #region public members
        /// <summary>
        /// Initializes a new instance of the <see cref="SelectedRowIndexesToStringConverter"/> class.
        /// </summary>
        #endregion
        #region member functions
        public SelectedRowIndexesToStringConverter()
        {

        }

        /// <summary>
        /// converts the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            WelreviaObservableList<int> rowColl = value as WelreviaObservableList<int>;
            // Any other value, null included, displays as empty text.
            if (rowColl == null)
                return string.Empty;

            StringBuilder rv = new StringBuilder();
            foreach (int selectedRowIndex in rowColl)
            {
                rv.Append(selectedRowIndex);
                // Every index, the last included, is followed by a comma and a space. Indexes 3
                // and 7 give "3, 7, ".
                rv.Append(", ");
            }
            return rv.ToString();
        }

        /// <summary>
        /// converts back the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string sValue = value as string;
            WelreviaObservableList<int> rowColl = new WelreviaObservableList<int>(new List<int>()); 

            // Null text gives an empty list, never null.
            if (sValue == null)
                return rowColl;

            // Splitting on both commas and spaces and dropping empty pieces lets the trailing
            // separator from Convert round-trip. "3, 7, " gives 3 and 7.
            string[] splitString = sValue.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            foreach(string tmp in splitString)
            {
                int cur;
                // Tokens that are not integers, or that overflow Int32, are skipped without error.
                // "3, x, 99999999999" gives just 3.
                if (int.TryParse(tmp, out cur))
                    rowColl.Add(cur);
            }

            return rowColl;
        }
        #endregion

    }
}

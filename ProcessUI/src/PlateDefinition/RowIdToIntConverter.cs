/*
 * Converts a RowId enum value to its integer form for binding, and casts an integer back to RowId
 * in the other direction.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Welrevia.ObjectModel.Models.Utilities;

namespace Welrevia.ProcessUI.PlateDefinition
{
    [ValueConversion(typeof(RowId), typeof(Int32))]
    public class RowIdToIntConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-RowId value makes this unboxing cast throw.
            var rowId = (RowId)value;
            return (int)rowId;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var number = (Int32)value;
            // Enum.ToObject accepts any integer, so a number with no matching RowId member still
            // yields a RowId rather than an error.
            var rowId = (RowId)Enum.ToObject(typeof(RowId), number);
            return rowId;
        }

        #endregion
    }
}

/*
 * Turns a bound list of selected rows into a short range text for display, leaving the formatting
 * to SelectedRowsDisplayHelper; a null value or one of another type shows as empty text.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Data;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.Utility.Collections;

namespace Welrevia.ProcessUI.PlateDefinition
{
	[ValueConversion(typeof(WelreviaObservableList<RowId>), typeof(string))]
	public class ListOfRowIdToTextConverter : IValueConverter
	{
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var result = value as WelreviaObservableList<RowId>;
		    if (result == null)
		    {
		        // Checked here because the helper calls Contains on the list and cannot take null.
		        return string.Empty;
		    }

			return SelectedRowsDisplayHelper.CreateRangeStringFromSelectedRows(result);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}

		#endregion
	}
}

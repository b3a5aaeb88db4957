/*
 * Formats a sample's plate position as the translated row text followed by the translated column
 * text, so a row translating to "B" and a column translating to "7" give "B7"; converting back
 * just yields null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Data;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.ProcessUI.Resources;
using Welrevia.Utility;
using Welrevia.Utility.Internationalization;

namespace Welrevia.ProcessUI.PlateDefinition
{
	[ValueConversion(typeof(SampleCoordinatesOnPlate), typeof(string))]
	public class SampleCoordinatesOnPlateToLocalizedTextConverter : IValueConverter
	{
	    /// <summary>
	    /// These static translators are shared by all converter instances.
	    /// </summary>
	    private static readonly EnumTranslator<RowId> RowIdTranslator = new EnumTranslator<RowId>();
		private static readonly EnumTranslator<ColumnId> ColumnIdTranslator = new EnumTranslator<ColumnId>();

		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			SampleCoordinatesOnPlate coordinates = value as SampleCoordinatesOnPlate;
			// A null value, or a value that is not coordinates, gives an empty string.
			if (coordinates == null)
				return string.Empty;

			string row = RowIdTranslator.Translate(coordinates.Row).Translation;
			string column = ColumnIdTranslator.Translate(coordinates.Column).Translation;
			return row + column;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}

		#endregion
	}
}

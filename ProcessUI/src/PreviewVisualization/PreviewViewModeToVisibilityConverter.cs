/*
 * Shows an element only while the bound preview mode equals the mode given as the converter
 * parameter, and otherwise collapses it. Conversion works one way only.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Data;
using System.Globalization;
using Welrevia.ProcessUI.PreviewVisualization;

namespace Welrevia.ProcessUI.PreviewVisualization
{
	[ValueConversion(typeof(PreviewViewMode), typeof(Visibility), ParameterType = typeof(PreviewViewMode))]
	public class PreviewViewModeToVisibilityConverter : IValueConverter
	{
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Both unboxing casts throw if value or parameter is null or of another type, so every
			// binding must supply a PreviewViewMode for each.
			var previewMode = (PreviewViewMode)value;
			var previewModeTargetForVisibility = (PreviewViewMode)parameter;

			return previewMode == previewModeTargetForVisibility ? Visibility.Visible : Visibility.Collapsed;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}

		#endregion
	}
}

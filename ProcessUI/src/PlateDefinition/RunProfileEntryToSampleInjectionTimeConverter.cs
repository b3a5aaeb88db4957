namespace Welrevia.ProcessUI.PlateDefinition
{
	using System;
	using System.ComponentModel;
	using System.Globalization;
	using System.Windows;
	using System.Windows.Data;
	using Welrevia.ObjectModel.Models.ProfileData.RunProfileData;

	/// <summary>
	/// Convert a well's custom run profile custom injection time into the value to be displayed on its indicator badge
	/// </summary>
	[ValueConversion(typeof(RunProfileEntry), typeof(string))]
	public class RunProfileEntryToSampleInjectionTimeConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
			{
				return string.Empty;
			}

			// Only the first bound value is read; an unset binding or another type becomes null
			// and gives an empty badge.
			var runProfileEntry = values[0] as RunProfileEntry;
			if (runProfileEntry == null)
			{
				return string.Empty;
			}

			// Uses the current culture, not the binding's culture argument.
			return runProfileEntry.OverwrittenSampleInjectionTime.ToString(CultureInfo.CurrentCulture);
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			// One-way only.
			throw new NotSupportedException();
		}
	}
}

/*
 * Resolves the display name for a run profile entry's method. It takes the entry and an optional
 * cartridge type from a multi-binding, asks the method service for the method list that matches
 * the cartridge type name and the entry's method, and returns the name of that list's selected
 * profile. Converting back always throws, so the binding can only work one way.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using CommonServiceLocator;
using Welrevia.Infrastructure.Interfaces.Profile;
using Welrevia.ObjectModel.Models.Environment;
using Welrevia.ObjectModel.Models.ProfileData.MethodData;
using Welrevia.ObjectModel.Models.ProfileData.RunProfileData;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.ProcessUI.Resources;
using Welrevia.Utility.Collections;
using System.ComponentModel;

namespace Welrevia.ProcessUI.PlateDefinition
{
	/// <summary>
    /// Used to display the name of the method selected in a RunProfileEntry.
	/// </summary>
	[ValueConversion(typeof(string), typeof(string), ParameterType = typeof(Method))]
	public class MethodNameToMethodNameWithChangeIndicatorConverter : IMultiValueConverter
	{
		#region IValueConverter Members

		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
		    // In the designer no services are resolved, and an empty name is shown instead.
		    if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
		    {
               return string.Empty;
		    }

            // The binding must supply at least two values; a value of the wrong type becomes null
            // through the as casts.
            RunProfileEntry entry = values[0] as RunProfileEntry;
            CartridgeType cartridgeType = values[1] as CartridgeType;
		    string cartridgeTypeName = null;

            if (entry == null)
            {
                return string.Empty;
            }

            if (cartridgeType != null)
	        {
	            cartridgeTypeName = cartridgeType.Name;
	        }

			IMethodService methodService = ServiceLocator.Current.GetInstance<IMethodService>();
		    // When there is no cartridge type, a null name is passed to the method service.
		    ProfileList list = methodService.LoadMethodList(cartridgeTypeName, entry.Method);

		    return list.SelectedProfile.Name;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
		    throw new NotSupportedException();
		}

		#endregion
	}
}

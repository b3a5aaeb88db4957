/*
 * Maps a bool to the localized Yes or No message text and maps those exact texts back to true or
 * false. The converter parameter names a WelreviaBoolToStringConverterMapping member, and YesNo is
 * used when no parameter is given.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Globalization;
using Welrevia.Controls.Resources;
using System.ComponentModel;

namespace Welrevia.Controls
{
    [LicenseProvider(typeof(Controls_License))]
    public class WelreviaBoolToStringConverter : IValueConverter
    {
        public WelreviaBoolToStringConverter()
        {
            LicenseManager.Validate(typeof(WelreviaBoolToStringConverter));
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            WelreviaBoolToStringConverterMapping mapping = WelreviaBoolToStringConverterMapping.YesNo;
            // A non-null parameter must be a string that matches a member name of the enum;
            // Enum.Parse throws for any other name.
            if (parameter != null)
                mapping = (WelreviaBoolToStringConverterMapping)Enum.Parse(WelreviaBoolToStringConverterMapping.YesNo.GetType(), parameter as string);

            switch (mapping)
            {
                case WelreviaBoolToStringConverterMapping.YesNo:
                    // The value is cast straight to bool, so a null or non-bool value throws
                    // rather than producing text.
                    if ((bool)value)
                        return Messages.BoolToStringConverter_Yes;
                    else
                        return Messages.BoolToStringConverter_No;
                default:
                    if ((bool)value)
                        return Messages.BoolToStringConverter_Yes;
                    else
                        return Messages.BoolToStringConverter_No;
            }
        }

        /// <returns>True/false</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            WelreviaBoolToStringConverterMapping mapping = WelreviaBoolToStringConverterMapping.YesNo;
            if (parameter != null)
                mapping = (WelreviaBoolToStringConverterMapping)Enum.Parse(WelreviaBoolToStringConverterMapping.YesNo.GetType(), parameter as string);
            string posString = string.Empty;
            string negString = string.Empty;

            switch (mapping)
            {
                case WelreviaBoolToStringConverterMapping.YesNo:
                    posString = Messages.BoolToStringConverter_Yes;
                    negString = Messages.BoolToStringConverter_No;
                    break;
                default:
                    return null;
            }

            // Matching is ordinal and case-sensitive against the current localized texts, so "yes"
            // in another casing or another language's text yields null; mappings other than YesNo
            // have already returned null before this point.
            if (posString.Equals(value as string))
                return true;
            if (negString.Equals(value as string))
                return false;

            return null;
        }
    }
}

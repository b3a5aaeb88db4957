/*
 * Turns an enum value into display text for a one-way WPF binding. It closes the generic
 * AttributedEnumValue<> over the value's runtime type and creates an instance. It then calls that
 * instance's GetAttributedEnumValue with the value and returns the Display property of the result.
 * ConvertBack throws, so the converter cannot push edits back to the source.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Windows.Controls;

namespace Welrevia.Controls
{
  /// <summary>
  /// AttributedEnumValueToStringConverter
  /// </summary>
  [ValueConversion(typeof(Enum),typeof(string))]
  public class AttributedEnumValueToStringConverter:IValueConverter
  {
    #region Public methods
    /// <summary>
    /// Convert
    /// </summary>
    public object Convert(object value,Type targetType,object parameter,System.Globalization.CultureInfo culture)
    {
      Type enumType=typeof(AttributedEnumValue<>);
      // The generic argument comes from the runtime type of value, so a null value throws here,
      // before any reflection runs.
      Type[] constructedEnumTypeTokens={value.GetType()};
      Type constructedEnumType=enumType.MakeGenericType(constructedEnumTypeTokens);
      Type attributedEnumValueType=typeof(AttributedEnumValue<>);
      Type constructedAttributedEnumValueType=attributedEnumValueType.MakeGenericType(constructedEnumTypeTokens);
      // Activator.CreateInstance needs a public parameterless constructor on the closed generic
      // type.
      Object attributedEnumTypeRetriever=Activator.CreateInstance(constructedEnumType);
      System.Reflection.MethodInfo methodInfo=constructedEnumType.GetMethod("GetAttributedEnumValue");
      // The value is passed as the only argument, so GetAttributedEnumValue must take exactly one
      // parameter.
      Object attributedEnumValue=methodInfo.Invoke(attributedEnumTypeRetriever,new object[]{value});
      System.Reflection.PropertyInfo propertyInfo=constructedAttributedEnumValueType.GetProperty("Display");
      // The Display property is read from the returned object and cast to string.
      return (string)propertyInfo.GetValue(attributedEnumValue,null);
    }

    /// <summary>
    /// ConvertBack
    /// </summary>
    public object ConvertBack(object value,Type targetType,object parameter,System.Globalization.CultureInfo culture)
    {
      // Not implemented because not meaningful.
      throw new NotImplementedException();
    }
    #endregion
  }
}

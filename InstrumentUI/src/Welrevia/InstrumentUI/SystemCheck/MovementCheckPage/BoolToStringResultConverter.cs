#region Using Directives

using System;
using System.Globalization;
using System.Windows.Data;
using Welrevia.InstrumentUI.Resources;
using Welrevia.Utility.Exceptions;

#endregion

namespace Welrevia.InstrumentUI.SystemCheck.MovementCheckPage
{
    /// <summary>
    /// Converter to convert overall step result  type to the correct string
    /// </summary>
    [ValueConversion(typeof(bool), typeof(string), ParameterType=typeof(MovementCheckResultType))]
    public class BoolToStringResultConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Converter to convert boolean to string for movement check results.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool boolValue = (bool)value;

            MovementCheckResultType movementCheckResultType = (MovementCheckResultType)parameter;
            
            switch (movementCheckResultType)
            {
                case MovementCheckResultType.SensorResult:

                    if (boolValue == false)
                        return Labels.MovementCheck_SensorResult_False;
                    else
                        return Labels.MovementCheck_SensorResult_True;

                case MovementCheckResultType.OverallResult:

                    if (boolValue == false)
                        return Labels.MovementCheck_OverallStepResult_False;
                    else
                        return Labels.MovementCheck_OverallStepResult_True;

                default:
                    WelreviaAssertion.Assert(false, Assertions.BoolToStringResultConverter_UnknownMovementCheckResultType);
                    break;
            }

            return string.Empty;
        }

        /// <summary>
        /// Converter to convert string back to boolean which will not happen in our case
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }    
}

/*
 * Maps a bound CalibrationViewMode to a Visibility for WPF bindings. The element is shown only
 * when the value equals the mode passed as the converter parameter, so several elements can each
 * be tied to their own mode. Converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Welrevia.InstrumentUI.Calibration {
    [ValueConversion(typeof(CalibrationViewMode), typeof(Visibility), ParameterType = typeof(CalibrationViewMode))]
    public class CalibrationViewModeToVisibilityConverter : IValueConverter {
        
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            CalibrationViewMode targetMode = (CalibrationViewMode) value;
            CalibrationViewMode visibilityMode = (CalibrationViewMode) parameter;

            // Collapsed rather than Hidden, so elements for other modes take up no layout space.
            return (targetMode == visibilityMode)
                ? Visibility.Visible
                : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            // This should never be called due to binding capabilities.
            throw new NotSupportedException();
        }

        #endregion
    }
}

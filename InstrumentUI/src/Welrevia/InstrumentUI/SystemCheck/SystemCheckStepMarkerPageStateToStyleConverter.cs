using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using Welrevia.InstrumentUI.Common;
using Welrevia.InstrumentUI.Licensing;
using Welrevia.Infrastructure.Interfaces;

namespace Welrevia.InstrumentUI.SystemCheck
{
    /// <summary>
    /// This converter converts an <see cref="IWizardPageViewModel"/> page state to a <see cref="Style"/>
    /// used by <see cref="SystemCheckStepMarkerView"/>.
    /// </summary>
    [System.ComponentModel.LicenseProvider(typeof(ComponentLicenseProvider))]
    public class SystemCheckStepMarkerPageStateToStyleConverter : IMultiValueConverter
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public SystemCheckStepMarkerPageStateToStyleConverter()
        {
            // Throws a LicenseException when no license is granted, so the converter cannot be
            // created unlicensed.
            LicenseManager.Validate(typeof(SystemCheckStepMarkerPageStateToStyleConverter));
        }

        #region IMultiValueConverter Members
        
        /// <summary>
        /// Convert from ViewModel page state to style.
        /// </summary>
        /// <param name="values">Input values.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Parameter to converter.</param>
        /// <param name="culture">Culture.</param>
        /// <returns>The style for the step marker.</returns>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Get the WorkflowPageViewModel
            var viewModel = values[0] as ISystemCheckWorkflowPageViewModel;
            if (viewModel == null)
            {
                // A null result leaves the marker without a style from this converter.
                return null;
            }

            // Get the SystemCheckStepMarkerView
            if (values[1].GetType() != typeof(SystemCheckStepMarkerView))
            {
                // The check is for the exact type, so a subclass of SystemCheckStepMarkerView also
                // yields null.
                return null;
            }

            var stepMarkerView = values[1] as SystemCheckStepMarkerView;
            Style retVal = null;

            // Get the IsLastOnPage flag
            if (values[2].GetType() != typeof(bool))
            {
                // The third value must be a boxed bool, so values needs at least three entries.
                return null;
            }

            var isLastOnPage = (bool)values[2];
            // Use None style unless this is the last step marker on the page.
            if (isLastOnPage == false)
            {
                // Only the last marker on a page shows the page state; all others get _none_
                // whatever the page state.
                retVal = (Style)stepMarkerView.Resources["_none_"];
            }
            // Active pages
            else if (viewModel.IsActive)
            {
                // Active pages map to the error-free styles, with IsEnabled picking the normal or
                // disabled variant.
                if (viewModel.IsEnabled)
                {
                    retVal = (Style)stepMarkerView.Resources["_errorFree_"];
                }
                else
                {
                    retVal = (Style)stepMarkerView.Resources["_disabledButErrorFree_"];
                }
            }
            // In-active page
            else
            {
                // Inactive pages map to the error styles; a disabled page gets _disabled_ instead.
                if (viewModel.IsEnabled)
                {
                    retVal = (Style)stepMarkerView.Resources["_error_"];
                }
                else
                {
                    retVal = (Style)stepMarkerView.Resources["_disabled_"];
                }
            }

            // Done
            return retVal;
        }

        /// <summary>
        /// Convert back from style to ViewModel page state.
        /// </summary>
        /// <param name="value">Value to convert.</param>
        /// <param name="targetTypes">Target types.</param>
        /// <param name="parameter">Parameter to convert.</param>
        /// <param name="culture">Culture.</param>
        /// <returns></returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way bindings are supported; a write back throws.
            throw new NotImplementedException();
        }

        #endregion
    }
}

namespace Welrevia.ProcessUI.StepMarker
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// Converter for the triggers of the step marker
    /// </summary>
    [LicenseProvider(typeof(LicenseSupport.StringLicenseProvider))]
    public class StepMarkerPageStateToStyleConverter : IMultiValueConverter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StepMarkerPageStateToStyleConverter"/> class.
        /// </summary>
        public StepMarkerPageStateToStyleConverter()
        {
            LicenseManager.Validate(typeof(StepMarkerPageStateToStyleConverter));
        }

        #region IMultiValueConverter Members

        /// <summary>
        /// Converts the specified values.
        /// </summary>
        /// <param name="values">Index 0: the page view model
        /// Index 1: the Step marker itself
        /// Index 2: IsActive: True if page is active. False if currently another page is active.
        /// Index 3: IsLastActivated: True if the page is the last activated page.
        /// Index 4: Currently active page view model.
        /// </param>
        /// <param name="targetType">Not used.</param>
        /// <param name="parameter">Not used.</param>
        /// <param name="culture">Not used.</param>
        /// <returns>The style according to the page state.</returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            Style retVal = null;
            var current = values[0] as IProcessWizardPageViewModel;
            if (current == null)
                return null;
            var stepMarkerView = values[1] as StepMarkerView;
            if (stepMarkerView == null)
                return null;
            if (values[2].GetType() != typeof(bool)) // Binding to MessageBoard.IsShowing may resulted in can't convert DnNull.Value
                return null;
            bool isPageActive = (bool) values[2];
            if (values[3].GetType() != typeof(bool))
                return null;
            var active = values[4] as IProcessWizardPageViewModel;
            if (active == null)
                return null;
            bool isLastActivated = (bool) values[3];

            // Get the appropriate style for the current state.
            if (!isLastActivated && !ReferenceEquals(current, active))
            {
                retVal = (Style) stepMarkerView.Resources["LockedPageIndicatorStyle"];
            }
            else if (!isPageActive)
            {
                if (current.IsPageValid)
                    retVal = (Style) stepMarkerView.Resources["CurrentPageVisitedIndicatorStyle"];
                else
                    retVal = (Style) stepMarkerView.Resources["CurrentPageNotVisitedIndicatorStyle"];
            }
            else
            {
                if (current.IsActive)
                    if (current.IsEnabled)
                        if (current.IsPageValid)
                            retVal = (Style) stepMarkerView.Resources["ActivePageVisitedIndicatorStyle"];
                        else
                            retVal = (Style) stepMarkerView.Resources["ActivePageNotVisitedIndicatorStyle"];
                    else
                    if (current.IsPageValid)
                        retVal = (Style) stepMarkerView.Resources["DeactivatedPageVisitedIndicatorStyle"];
                    else
                        retVal = (Style) stepMarkerView.Resources["DeactivatedPageNotVisitedIndicatorStyle"];
                else
                if (current.IsEnabled)
                    if (current.IsPageValid)
                        retVal = (Style) stepMarkerView.Resources["InActivePageVisitedIndicatorStyle"];
                    else
                        retVal = (Style) stepMarkerView.Resources["InActivePageNotVisitedIndicatorStyle"];
                else
                if (current.IsPageValid)
                    retVal = (Style) stepMarkerView.Resources["InActivePageVisitedIndicatorStyle"];
                else
                    retVal = (Style) stepMarkerView.Resources["InActivePageNotVisitedIndicatorStyle"];
            }

            return retVal;
        }

        /// <summary>
        /// Not used/implemented.
        /// </summary>
        /// <param name="value">Not used</param>
        /// <param name="targetTypes">Not used</param>
        /// <param name="parameter">Not used</param>
        /// <param name="culture">Not used</param>
        /// <returns>Not used</returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}

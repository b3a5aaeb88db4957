/*
 * Picks a visual style for each maintenance step marker from three bound values: the workflow page
 * view model, the marker view that holds the styles in its resources, and a visited flag. The view
 * itself only runs the base-class hooks around InitializeComponent.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Diagnostics.CodeAnalysis;

namespace Welrevia.InstrumentUI.Maintenance
{
    /// <summary>
    /// Interaction logic for MaintenanceView.xaml
    /// </summary>
    public partial class MaintenanceView : Welrevia.Infrastructure.BaseClasses.WelreviaViewBase, IMaintenanceView
    {
        public MaintenanceView()
        {
            // BeforeInitialize runs before the XAML is loaded and AfterInitialize after it, so
            // this order is kept.
            BeforeInitialize();
            this.InitializeComponent();
            AfterInitialize();
        }

        #region IMaintenanceView Members
        #endregion
    }

    public class MaintenanceStepMarkerPageStateToStyleConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        /// <summary>
        /// Expects values in the order page view model, MaintenanceStepMarkerView, bool, and
        /// returns null if any of them is missing or of another type. A subclass of the marker view
        /// also gives null, because the type check is exact.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var pageStyle = default(Style);
            var pageViewModel = values[0] as Welrevia.InstrumentUI.Common.IWorkflowPageViewModel;
            if (pageViewModel == null)
                return null;
            if (values[1].GetType() != typeof(MaintenanceStepMarkerView))
                return null;
            var stepMarker = values[1] as MaintenanceStepMarkerView;

            if (values[2].GetType() != typeof(bool))
                return null;
            bool isWorkflowVisited = (bool)values[2];


            if (isWorkflowVisited)
            {
                // For example, a visited page that is active but disabled gets
                // CompletedSkippedStyle, and one that is inactive and disabled gets SkippedStyle.
                if (pageViewModel.IsActive)
                    if (pageViewModel.IsEnabled) // Completed
                        pageStyle = (Style)stepMarker.Resources["CompletedStyle"];
                    else
                        pageStyle = (Style)stepMarker.Resources["CompletedSkippedStyle"];
                else
                    // Enabled
                    if (pageViewModel.IsEnabled)
                        pageStyle = (Style)stepMarker.Resources["CompletedEnabledStyle"];
                    else // Skipped
                        pageStyle = (Style)stepMarker.Resources["SkippedStyle"];
            }
            else
            {
                // An unvisited page gets this style whatever its IsActive and IsEnabled values
                // are.
                pageStyle = (Style)stepMarker.Resources["NotVisitedStyle"];
            }

            return pageStyle;
        }

        /// <summary>
        /// The binding can only be one way.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // Cannot convert from style back to IPageViewModel.
            throw new System.NotSupportedException();
        }

        #endregion
    }
}

namespace Welrevia.Utility
{
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Utility functions for enabling of the <see cref="DataGridSafeCopy" />.
    /// </summary>
    [LicenseProvider(typeof(Licensing.InternalLicenseProvider))]
    public static class GridSelection
    {
        /// <summary>
        /// Identifies the IsGridSelectionEnabled attached property
        /// </summary>
        public static readonly DependencyProperty IsGridSelectionEnabledProperty =
            DependencyProperty.RegisterAttached(
                "IsGridSelectionEnabled",
                typeof(bool),
                typeof(GridSelection),
                new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Sets a value indicating whether the grid selection is enabled.
        /// </summary>
        /// <param name="dependencyObject">
        /// Provides the property value for this particular instance.
        /// </param>
        /// <param name="value">If set to <c>true</c>, selected DataGrid cells are copied.</param>
        public static void SetIsGridSelectionEnabled(DependencyObject dependencyObject, bool value)
        {
            dependencyObject.SetValue(IsGridSelectionEnabledProperty, value);
        }

        /// <summary>
        /// Gets a value indicating whether the grid selection is enabled.
        /// </summary>
        /// <param name="dependencyObject">
        /// Provides the property value for this particular instance.
        /// </param>
        /// <returns>
        /// True if selection is enabled.
        /// </returns>
        public static bool GetIsGridSelectionEnabled(DependencyObject dependencyObject)
        {
            return (bool)dependencyObject.GetValue(IsGridSelectionEnabledProperty);
        }
    }
}

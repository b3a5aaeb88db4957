namespace Welrevia.Controls
{
    /// <summary>
    /// Bool value mapping to 
    /// </summary>
    public enum BoolToVisibilityConverterMapping
    {
        /// <summary>
        /// Bool true is mapped to Visibility.Visible
        /// Bool false is mapped to Visibility.Collapsed
        /// </summary>
        VisibleCollapsed,

        /// <summary>
        /// Bool false is mapped to Visibility.Visible
        /// Bool true is mapped to Visibility.Collapsed
        /// </summary>
        CollapsedVisible,

        /// <summary>
        /// Bool true is mapped to Visibility.Visible
        /// Bool false is mapped to Visibility.Hidden
        /// </summary>
        VisibleHidden,

        /// <summary>
        /// Bool false is mapped to Visibility.Visible
        /// Bool true is mapped to Visibility.Hidden
        /// </summary>
        HiddenVisible
    }
}

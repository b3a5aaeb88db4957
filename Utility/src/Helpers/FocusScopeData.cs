namespace Welrevia.Utility.Helpers
{
    using System.Windows;
    using System.Windows.Input;

    /// <summary>
    /// A focus scope and the element that has the focus within it.
    /// </summary>
    public class FocusScopeData
    {
        /// <summary>
        /// Gets or sets the focus scope.
        /// </summary>
        public DependencyObject FocusScope { get; set; }

        /// <summary>
        /// Gets or sets the element that has the focus within the scope.
        /// </summary>
        public IInputElement FocusedElement { get; set; }
    }
}

namespace Welrevia.Utility
{
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// Attached behavior for an error in the password box.
    /// </summary>
    [LicenseProvider(typeof(Licensing.InternalLicenseProvider))]
    public static class PasswordBoxError
    {
        /// <summary>
        /// Identifies the Behavior attached property.
        /// </summary>
        private static readonly DependencyProperty BehaviorProperty =
            DependencyProperty.RegisterAttached(
                "Behavior",
                typeof(PasswordBoxErrorBehavior),
                typeof(PasswordBox));

        /// <summary>
        /// Identifies the ErrorText attached property.
        /// </summary>
        public static readonly DependencyProperty ErrorTextProperty =
            DependencyProperty.RegisterAttached(
                "ErrorText",
                typeof(string),
                typeof(PasswordBoxError),
                new PropertyMetadata(null, OnErrorTextPropertyChanged));

        /// <summary>
        /// Sets the error text.
        /// </summary>
        /// <param name="passwordBox">The <see cref="PasswordBox"/>.</param>
        /// <param name="errorText">The error text.</param>
        [SuppressMessage("Microsoft.Design", "CA1011", Justification = "OL: In this case it is necessary to require the more derived type to avoid accidental usage of this attached behavior on another class.")]
        public static void SetErrorText(PasswordBox passwordBox, string errorText)
        {
            passwordBox.SetValue(ErrorTextProperty, errorText);
        }

        /// <summary>
        /// Gets the error text.
        /// </summary>
        /// <param name="passwordBox">The <see cref="PasswordBox"/>.</param>
        /// <returns>The error text.</returns>
        [SuppressMessage("Microsoft.Design", "CA1011", Justification = "OL: In this case it is necessary to require the more derived type to avoid accidental usage of this attached behavior on another class.")]
        public static string GetErrorText(PasswordBox passwordBox)
        {
            return (string)passwordBox.GetValue(ErrorTextProperty);
        }

        /// <summary>
        /// Notifies when the error text has changed.
        /// </summary>
        /// <param name="d">
        /// The <see cref="DependencyObject"/>.
        /// </param>
        /// <param name="e">
        /// The <see cref="DependencyPropertyChangedEventArgs"/>.
        /// </param>
        private static void OnErrorTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var newValue = e.NewValue as string;
            var passwordBox = d as PasswordBox;
            if (passwordBox != null)
            {
                PasswordBoxErrorBehavior behavior = GetBehavior(passwordBox);
                behavior.VisualizeError(newValue);
            }
        }

        /// <summary>
        /// Gets the <see cref="PasswordBoxErrorBehavior"/>.
        /// </summary>
        /// <param name="target">The <see cref="PasswordBox"/>.</param>
        /// <returns>The <see cref="PasswordBoxErrorBehavior"/>.</returns>
        private static PasswordBoxErrorBehavior GetBehavior(PasswordBox target)
        {
            var behavior = target.GetValue(BehaviorProperty) as PasswordBoxErrorBehavior;
            if (behavior == null)
            {
                behavior = new PasswordBoxErrorBehavior(target);
                target.SetValue(BehaviorProperty, behavior);
            }

            return behavior;
        }

        /// <summary>
        /// Visualizes an error on a <see cref="PasswordBox"/> by changing
        /// its background and tool tip.
        /// </summary>
        [LicenseProvider(typeof(Licensing.InternalLicenseProvider))]
        private class PasswordBoxErrorBehavior
        {
            /// <summary>
            /// The <see cref="PasswordBox"/>.
            /// </summary>
            private readonly PasswordBox passwordBox;

            /// <summary>
            /// Default brush of the <see cref="PasswordBox"/>.
            /// </summary>
            private Brush usualBackground;

            /// <summary>
            /// Initializes a new instance of the <see cref="PasswordBoxErrorBehavior"/> class.
            /// </summary>
            /// <param name="passwordBox">
            /// The <see cref="PasswordBox"/>.
            /// </param>
            public PasswordBoxErrorBehavior(PasswordBox passwordBox)
            {
                System.ComponentModel.LicenseManager.Validate(typeof(PasswordBoxErrorBehavior));
                this.passwordBox = passwordBox;
                this.usualBackground = passwordBox.Background;
            }

            /// <summary>
            /// Visualizes a specific error.
            /// </summary>
            /// <param name="errorText">The error text.</param>
            public void VisualizeError(string errorText)
            {
                if (string.IsNullOrEmpty(errorText))
                {
                    this.passwordBox.Background = this.usualBackground;
                    this.passwordBox.ToolTip = null;
                }
                else
                {
                    var brush = this.passwordBox.FindResource("ErrorBrush") as Brush;
                    if (brush != null)
                    {
                        this.passwordBox.Background = brush;
                    }

                    this.passwordBox.ToolTip = errorText;
                }
            }
        }
    }
}

using System;
using System.Windows;

namespace Welrevia.Utility
{
    /// <summary>
    /// This activator allows to bind activated state of commands to
    /// certain dependent properties. 
    /// This is sometimes necessary because WPF does not have all
    /// necessary dependend properties.
    /// </summary>
    public static class Activator
    {
        /// <summary>
        /// Property which indicates wether the object is activated
        /// </summary>
        public static readonly DependencyProperty IsActivatedProperty =
            DependencyProperty.RegisterAttached("IsActivated", typeof(System.Boolean),
            typeof(Activator), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Sets if the command is oactivated
        /// </summary>
        /// <param name="dependencyObject">Dependency object</param>
        public static void SetIsActivated(DependencyObject dependencyObject, bool value)
        {
            // Named Set plus the registered name so XAML can use the attached property; a null
            // dependencyObject throws before anything is stored.
            dependencyObject.SetValue(Activator.IsActivatedProperty, value);
        }

        /// <summary>
        /// Gets wether the object is activated
        /// </summary>
        public static bool GetIsActivated(DependencyObject dependencyObject)
        {
            // The cast holds because the property is registered as Boolean with default false, so
            // an unset object reads false.
            return (bool)dependencyObject.GetValue(Activator.IsActivatedProperty);
        }
    }
}

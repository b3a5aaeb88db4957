/*
 * Makes a TextBox select all of its text when it gains focus, driven by an attached IsActive flag.
 * Setting IsActive to true creates one behavior object for that text box, which stores itself in a
 * private attached property and subscribes to GotFocus. The handler re-reads IsActive on every
 * focus event, so setting the flag back to false stops the selecting without unsubscribing.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Welrevia.Utility
{
    /// <summary>
    /// Contains attached behavior for a select all textbox.
    /// </summary>
    public static class SelectAllTextBox
    {
        /// <summary>
        /// Holds the behavior instance per text box, so each text box gets at most one GotFocus
        /// subscription.
        /// </summary>
        private static readonly DependencyProperty BehaviorProperty;
        public static readonly DependencyProperty IsActiveProperty;

        /// <summary>
        /// Sets the state whether the behavior is active or not.
        /// </summary>
        /// <param name="textBox">The text box.</param>
        /// <param name="isActive">If set to <c>true</c>, the behavior is active.</param>
        [SuppressMessage("Microsoft.Design", "CA1011", Justification = "OL: In this case it is necessary to require the more derived type to avoid accidental usage of this attached behavior on another class.")]
        public static void SetIsActive(TextBox textBox, bool isActive)
        {
            textBox.SetValue(IsActiveProperty, isActive);
        }

        /// <summary>
        /// Gets the value whether the behavior is active or not.
        /// </summary>
        /// <param name="textBox">The text box.</param>
        /// <returns><c>true</c>, if it is active; otherwise <c>false</c>.</returns>
        [SuppressMessage("Microsoft.Design", "CA1011", Justification = "OL: In this case it is necessary to require the more derived type to avoid accidental usage of this attached behavior on another class.")]
        public static bool GetIsActive(TextBox textBox)
        {
            return (bool)textBox.GetValue(IsActiveProperty);
        }


        private static void IsActivePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBox target = d as TextBox;
            // Only a change to true acts; a change to false leaves the behavior attached, and its
            // handler then sees the flag as false.
            if (target != null && (bool)e.NewValue)
            {
                GetBehavior(target);
            }
        }

        private static SelectAllTextBoxBehavior GetBehavior(TextBox target)
        {
            SelectAllTextBoxBehavior behavior = target.GetValue(BehaviorProperty) as SelectAllTextBoxBehavior;
            // Reusing a stored behavior prevents a second GotFocus handler when IsActive goes
            // false and back to true.
            if (behavior == null)
            {
                behavior = new SelectAllTextBoxBehavior(target);
                target.SetValue(BehaviorProperty, behavior);
            }

            return behavior;
        }

        static SelectAllTextBox()
        {
            BehaviorProperty = DependencyProperty.RegisterAttached("Behavior", typeof(SelectAllTextBoxBehavior), typeof(SelectAllTextBox), null);
            // Defaults to false, so nothing is attached until a text box sets the flag.
            IsActiveProperty = DependencyProperty.RegisterAttached("IsActive", typeof(bool), typeof(SelectAllTextBox), new PropertyMetadata(false, IsActivePropertyChanged));
        }

        private class SelectAllTextBoxBehavior
        {
            private readonly TextBox textBox;

            public SelectAllTextBoxBehavior(TextBox textBox)
            {
                this.textBox = textBox;
                textBox.GotFocus += TextBox_GotFocus;
            }

            private void TextBox_GotFocus(object sender, RoutedEventArgs e)
            {
                // A plain left click (left pressed, right and middle released) skips SelectAll;
                // focus with no button pressed, for example by Tab, selects all.
                if (GetIsActive(textBox) && (Mouse.LeftButton != MouseButtonState.Pressed || Mouse.RightButton == MouseButtonState.Pressed || Mouse.MiddleButton == MouseButtonState.Pressed))
                {
                    textBox.SelectAll();
                }
            }
        }
    }
}

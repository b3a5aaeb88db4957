using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Welrevia.Utility
{
    /// <summary>
    /// Provides the possibility to assign to buttons two different icons that get applied on activation and deactivation of the button.
    /// </summary>
    public static class StateIcons
    {
        #region Fields

        private static readonly DependencyProperty StateIconsBehaviorButtonProperty;
        private static readonly DependencyProperty StateIconsBehaviorToggleButtonProperty;

        /// <summary>
        /// Defines whether to use a special icon to display that the button is enabled (not necessary on Buttons but on RibbonButtons and CommandButtons).
        /// </summary>
        public static readonly DependencyProperty IsEnabledIconProperty;

        /// <summary>
        /// Defines the property to attach a special icon to a button to display that the button is active.
        /// </summary>
        public static readonly DependencyProperty IsActiveIconProperty;

        /// <summary>
        /// Defines the property to attach a special icon to a button to display that the button is disabled.
        /// </summary>
        public static readonly DependencyProperty IsDisabledIconProperty;

        /// <summary>
        /// Defines the Property to start and end the activation of the button.
        /// </summary>
        /// <example>
        /// <para>
        /// The following example shows how to change the Icon of a Button, based on active state:
        /// In XAML:
        /// </para>
        /// <code lang="XAML">
        /// <![CDATA[
        /// <Window xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation"
        ///        xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml"
        ///        xmlns:WelreviaABI="clr-namespace:Welrevia.Utility;assembly=Welrevia.Utility">
        ///    <Window.Resources>
        ///        <BitmapImage x:Key="iconLeft" UriSource="/Images/abi_brush_left_in.gif" />
        ///        <BitmapImage x:Key="iconLeftSelected" UriSource="/Images/abi_brush_left_out.gif "/>
        ///    </Window.Resources>
        ///    <Button x:Name="buttonLeft" 
        ///        Content="Left Side" 
        ///        WelreviaABI:StateIcons.IsActiveIcon="{StaticResource iconLeftSelected}" 
        ///        WelreviaABI:StateIcons.IsDisabledIcon="{StaticResource iconLeft}" 
        ///        WelreviaABI:StateIcons.IsEnabledIcon="{StaticResource iconLeft}" 
        ///        WelreviaABI:StateIcons.IsActivated="True" />
        /// </Window>
        /// ]]>
        /// </code>
        /// </example>
        public static readonly DependencyProperty IsActivatedProperty;

        #endregion

        #region Methods

        #region IsEnabledIcon

        /// <summary>
        /// Sets the isEnabledIcon on the button.
        /// </summary>
        /// <param name="button">The button.</param>
        /// <param name="isEnabledIcon">The is enabled icon.</param>
        [SuppressMessage("Microsoft.Design", "CA1011", Justification = "KW: In this case it is necessary to require the more derived type to avoid accidental usage of this attached behavior on another class.")]
        public static void SetIsEnabledIcon(ButtonBase button, ImageSource isEnabledIcon)
        {
            button.SetValue(IsEnabledIconProperty, isEnabledIcon);
        }

        /// <summary>
        /// Gets the isEnabledIcon of the button.
        /// </summary>
        /// <param name="button">The button.</param>
        /// <returns>the isEnabledIcon</returns>
        [SuppressMessage("Microsoft.Design", "CA1011", Justification = "KW: In this case it is necessary to require the more derived type to avoid accidental usage of this attached behavior on another class.")]
        public static ImageSource IsEnabledIcon(ButtonBase button)
        {
            return button.GetValue(IsEnabledIconProperty) as ImageSource;
        }

        private static void IsEnabledIconPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Determine the ImageControl instance with that element. Normally there is a logical tree we have to go.
            Button button = d as Button;
            if (button != null)
            {
                // Hole Behaviour Object
                var behavior = GetBehaviorButton(button);

                // Behaviour Object mit neuem ImageSource informieren
                behavior.IsEnabledIcon = e.NewValue as ImageSource;

                return;
            }

            var toggleButton = d as ToggleButton;
            if (toggleButton != null)
            {
                var behavior = GetBehaviorToggleButton(toggleButton);
                behavior.IsEnabledIcon = e.NewValue as ImageSource;
            }
        }
        #endregion

        #region IsActiveIcon

        /// <summary>
        /// Sets the isActiveIcon on the button.
        /// </summary>
        /// <param name="button">The button.</param>
        /// <param name="isActiveIcon">The is active icon.</param>
        [SuppressMessage("Microsoft.Design", "CA1011", Justification = "KW: In this case it is necessary to require the more derived type to avoid accidental usage of this attached behavior on another class.")]
        public static void SetIsActiveIcon(ButtonBase button, ImageSource isActiveIcon)
        {
            button.SetValue(IsActiveIconProperty, isActiveIcon);
        }

        /// <summary>
        /// Gets the isActiveIcon of the button.
        /// </summary>
        /// <param name="button">The button.</param>
        /// <returns>the isActiveIcon</returns>
        [SuppressMessage("Microsoft.Design", "CA1011", Justification = "KW: In this case it is necessary to require the more derived type to avoid accidental usage of this attached behavior on another class.")]
        public static ImageSource IsActiveIcon(ButtonBase button)
        {
            return button.GetValue(IsActiveIconProperty) as ImageSource;
        }

        private static void IsActiveIconPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Determine the ImageControl instance with that element. Normally there is a logical tree we have to go.
            Button button = d as Button;
            if (button != null)
            {
                // Hole Behaviour Object
                var behavior = GetBehaviorButton(button);

                // Behaviour Object mit neuem ImageSource informieren
                behavior.IsActiveIcon = e.NewValue as ImageSource;

                return;
            }

            var toggleButton = d as ToggleButton;
            if (toggleButton != null)
            {
                var behavior = GetBehaviorToggleButton(toggleButton);
                behavior.IsActiveIcon = e.NewValue as ImageSource;
            }
        }
        #endregion

        #region IsDisabledIcon

        /// <summary>
        /// Sets the isDisabledIcon on the button.
        /// </summary>
        /// <param name="button">The button.</param>
        /// <param name="isDisabledIcon">The is disabled icon.</param>
        [SuppressMessage("Microsoft.Design", "CA1011", Justification = "KW: In this case it is necessary to require the more derived type to avoid accidental usage of this attached behavior on another class.")]
        public static void SetIsDisabledIcon(ButtonBase button, ImageSource isDisabledIcon)
        {
            button.SetValue(IsDisabledIconProperty, isDisabledIcon);
        }

        /// <summary>
        /// Gets the isDisabledIcon of the button.
        /// </summary>
        /// <param name="button">The button.</param>
        /// <returns>the isDisabledIcon</returns>
        [SuppressMessage("Microsoft.Design", "CA1011", Justification = "KW: In this case it is necessary to require the more derived type to avoid accidental usage of this attached behavior on another class.")]
        public static ImageSource IsDisabledIcon(ButtonBase button)
        {
            return button.GetValue(IsDisabledIconProperty) as ImageSource;
        }

        private static void IsDisabledIconPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Determine the ImageControl instance with that element. Normally there is a logical tree we have to go.
            Button button = d as Button;
            if (button != null)
            {
                // Hole Behaviour Object
                var behavior = GetBehaviorButton(button);

                // Behaviour Object mit neuem ImageSource informieren
                behavior.IsDisabledIcon = e.NewValue as ImageSource;
                return;
            }

            var toggleButton = d as ToggleButton;
            if (toggleButton != null)
            {
                var behavior = GetBehaviorToggleButton(toggleButton);
                behavior.IsDisabledIcon = e.NewValue as ImageSource;
            }
        }
        #endregion

        /// <summary>
        /// Sets the is activated.
        /// </summary>
        /// <param name="dependencyObject">The dependency object.</param>
        /// <param name="value">if set to <c>true</c> [value].</param>
        public static void SetIsActivated(DependencyObject dependencyObject, bool value)
        {
            dependencyObject.SetValue(IsActivatedProperty, value);
        }

        /// <summary>
        /// Gets a value indicating whether this instance is activated.
        /// </summary>
        /// <param name="dependencyObject">The dependency object.</param>
        /// <returns>
        ///   <c>true</c> if this instance is activated; otherwise, <c>false</c>.
        /// </returns>
        public static bool GetIsActivated(DependencyObject dependencyObject)
        {
            return (bool)dependencyObject.GetValue(IsActivatedProperty);
        }

        private static void IsActivatedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Determine the Button instance with that element. Normally there is a logical tree we have to go.
            Button button = d as Button;
            if (button != null)
            {
                // Hole Behaviour Object
                var behavior = GetBehaviorButton(button);

                if ((bool)e.NewValue)
                {
                    behavior.Activate();
                }
                else
                {
                    behavior.Deactivate();
                }
            }
        }

        /// <summary>
        /// Get Behaviour Object.
        /// </summary>
        private static StateIconsBehaviorButton GetBehaviorButton(Button target)
        {
            var behavior = target.GetValue(StateIconsBehaviorButtonProperty) as StateIconsBehaviorButton;

            if (behavior == null)
            {
                behavior = new StateIconsBehaviorButton(target);
                target.SetValue(StateIconsBehaviorButtonProperty, behavior);
            }

            return behavior;
        }

        private static StateIconsBehaviorToggleButton GetBehaviorToggleButton(ToggleButton target)
        {
            var behavior = target.GetValue(StateIconsBehaviorToggleButtonProperty) as StateIconsBehaviorToggleButton;

            if (behavior == null)
            {
                behavior = new StateIconsBehaviorToggleButton(target);
                target.SetValue(StateIconsBehaviorToggleButtonProperty, behavior);
            }

            return behavior;
        }

        static StateIcons()
        {
            StateIconsBehaviorButtonProperty = DependencyProperty.RegisterAttached("StateIconsBehaviorButton", typeof(StateIconsBehaviorButton), typeof(StateIcons));
            StateIconsBehaviorToggleButtonProperty = DependencyProperty.RegisterAttached("StateIconsBehaviorToggleButton", typeof(StateIconsBehaviorToggleButton), typeof(StateIcons));

            IsEnabledIconProperty = DependencyProperty.RegisterAttached("IsEnabledIcon", typeof(ImageSource), typeof(StateIcons), new PropertyMetadata(null, IsEnabledIconPropertyChanged));

            IsActiveIconProperty = DependencyProperty.RegisterAttached("IsActiveIcon", typeof(ImageSource), typeof(StateIcons), new PropertyMetadata(null, IsActiveIconPropertyChanged));

            IsDisabledIconProperty = DependencyProperty.RegisterAttached("IsDisabledIcon", typeof(ImageSource), typeof(StateIcons), new PropertyMetadata(null, IsDisabledIconPropertyChanged));

            IsActivatedProperty = DependencyProperty.RegisterAttached("IsActivated", typeof(bool), typeof(StateIcons), new FrameworkPropertyMetadata(false, IsActivatedPropertyChanged));
        }
        #endregion

        #region Internal class for the Button wrapping

        /// <summary>
        /// Implementation of Button wrapping
        /// </summary>
        private class StateIconsBehaviorButton
        {
            #region Constants

            /// <summary>
            /// Defines the name of the control part, that should be published in the template of the button that is handled by this class.
            /// </summary>
            public const string IconImagePartName = "PART_IconImage";

            #endregion

            #region Fields

            private readonly ButtonBase iconButton;
            private ImageSource isActiveIcon;
            private ImageSource isDisabledIcon;
            private ImageSource isEnabledIcon;
            #endregion

            #region Constructor

            /// <summary>
            /// Initializes a new instance of the <see cref="StateIconsBehaviorButton"/> class.
            /// </summary>
            /// <param name="button">The button.</param>
            public StateIconsBehaviorButton(ButtonBase button)
            {
                this.iconButton = button;
                this.iconButton.IsEnabledChanged += this.Button_IsEnabledChanged;
                this.iconButton.PreviewMouseDown += this.Button_MouseDown;
                this.iconButton.PreviewMouseUp += this.Button_MouseUp;
                this.iconButton.MouseLeave += this.Button_MouseLeave;
                this.iconButton.Loaded += this.Button_Loaded;
            }
            #endregion Constructor

            #region Methods

            /// <summary>
            /// Activates this instance.
            /// </summary>
            public void Activate()
            {
                if (this.iconButton.IsEnabled)
                {
                    ApplyNewIcon(this.iconButton, this.isActiveIcon);
                }
            }

            /// <summary>
            /// Deactivates this instance.
            /// </summary>
            public void Deactivate()
            {
                ApplyDefaultIcon();
            }

            /// <summary>
            ///     Invoked just before the MouseLeave event is raised
            /// </summary>
            private void Button_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
            {
                // Reset to default image of button is pressed and mouse left the button while being pressed.
                this.ApplyDefaultIcon();
            }

            /// <summary>
            /// Invokes when the Button_MouseUp event occurs.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void Button_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
            {
                this.ApplyDefaultIcon();
            }

            /// <summary>
            /// Invokes when the Button_OnMouseDown event occurs.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void Button_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
            {
                if (this.iconButton.IsEnabled)
                {
                    // If the button is enabled, set the icon whiched is defined for a pressed button.
                    ApplyNewIcon(this.iconButton, this.isActiveIcon);
                }
                else
                {
                    // If the button is disabled, set the icon whiched is defined for a disabled button.
                    ApplyNewIcon(this.iconButton, this.isDisabledIcon);
                }
            }

            private void Button_Loaded(object sender, System.Windows.RoutedEventArgs e)
            {
                this.ApplyDefaultIcon();
            }

            private void Button_IsEnabledChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
            {
                this.ApplyDefaultIcon();
            }

            /// <summary>
            /// Applies the default icon.
            /// </summary>
            protected virtual void ApplyDefaultIcon()
            {
                if (this.iconButton.IsEnabled)
                {
                    if (GetIsActivated(this.iconButton))
                    {
                        ApplyNewIcon(this.iconButton, this.isActiveIcon);
                    }
                    else
                    {
                        ApplyNewIcon(this.iconButton, this.isEnabledIcon);
                    }

                    return;
                }

                ApplyNewIcon(this.iconButton, this.isDisabledIcon);
            }

            /// <summary>
            /// Gets or sets the is enabled icon.
            /// </summary>
            /// <value>The is enabled icon.</value>
            public ImageSource IsEnabledIcon
            {
                get { return this.isEnabledIcon; }
                set { this.isEnabledIcon = value; }
            }

            /// <summary>
            /// Gets or sets the is disabled icon.
            /// </summary>
            /// <value>The is disabled icon.</value>
            public ImageSource IsDisabledIcon
            {
                get { return this.isDisabledIcon; }
                set { this.isDisabledIcon = value; }
            }

            /// <summary>
            /// Gets or sets the is active icon.
            /// </summary>
            /// <value>The is active icon.</value>
            public ImageSource IsActiveIcon
            {
                get { return this.isActiveIcon; }
                set { this.isActiveIcon = value; }
            }

            protected static void ApplyNewIcon(ButtonBase iconButton, ImageSource iconImage)
            {
                if (iconButton.Template != null)
                {
                    // ApplyTemplate is necessary, since the FindName wouldn't work otherwise and iconImage would remain null.
                    // The error is caused by the following situation:
                    // a) First time the button is pressed the image will be replaced correctly.
                    // b) Since the template was not already applied FindName will not retrieve the image and exited with a null value.
                    // c) Now all the following presses will pass the if-statement but wont load the ApplyTemplate()
                    // d) Therefor the image won't be changed since it is still null.
                    iconButton.ApplyTemplate();
                    Image iconImageControl = iconButton.Template.FindName(IconImagePartName, iconButton) as Image;

                    if (iconImageControl != null)
                    {
                        iconImageControl.Source = iconImage;
                    }
                }
            }
            #endregion
        }
        #endregion

        #region Internal class for the ToggleButton wrapping

        /// <summary>
        /// Implementation of ToggleButton wrapping
        /// </summary>
        private class StateIconsBehaviorToggleButton : StateIconsBehaviorButton
        {
            #region Fields

            private readonly ToggleButton toggleButton;
            #endregion

            #region Constructor

            /// <summary>
            /// Initializes a new instance of the <see cref="StateIconsBehaviorToggleButton"/> class.
            /// </summary>
            /// <param name="toggleButton">The toggle button.</param>
            public StateIconsBehaviorToggleButton(ToggleButton toggleButton)
                : base(toggleButton)
            {
                this.toggleButton = toggleButton;
                this.toggleButton.Checked += this.ToggleButton_Checked;
                this.toggleButton.Unchecked += this.ToggleButton_Unchecked;
            }
            #endregion

            #region Methods

            /// <summary>
            /// Sets the icon depending on the state (Checked/Unchecked).
            /// </summary>
            protected override void ApplyDefaultIcon()
            {
                if (this.toggleButton.IsChecked.HasValue && this.toggleButton.IsEnabled)
                {
                    if (this.toggleButton.IsChecked.Value)
                    {
                        ApplyNewIcon(this.toggleButton, this.IsActiveIcon);
                        return;
                    }
                }

                base.ApplyDefaultIcon();
            }

            /// <summary>
            /// Invokes when the ToggleButton_Unchecked event occurs.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void ToggleButton_Unchecked(object sender, RoutedEventArgs e)
            {
                if (this.toggleButton.IsEnabled)
                {
                    ApplyNewIcon(this.toggleButton, this.IsEnabledIcon);
                }
                else
                {
                    ApplyNewIcon(this.toggleButton, this.IsDisabledIcon);
                }
            }

            /// <summary>
            /// Invokes when the ToggleButton_Checked event occurs.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void ToggleButton_Checked(object sender, RoutedEventArgs e)
            {
                if (this.toggleButton.IsEnabled)
                {
                    ApplyNewIcon(this.toggleButton, this.IsActiveIcon);
                }
                else
                {
                    ApplyNewIcon(this.toggleButton, this.IsDisabledIcon);
                }
            }

            #endregion
        }
        #endregion Internal class for the ToggleButton wrapping
    }
}

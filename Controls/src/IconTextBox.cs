/*
 * Extends TextBox with two ImageSource dependency properties, one named for the enabled state and
 * one for the disabled state, both null by default. Nothing in this class reads them. The
 * attributes declare a PART_IconHost Image template part and make Text the content property, so
 * whether the icons are shown depends entirely on the control template.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;


namespace Welrevia.Controls
{
    [LicenseProvider(typeof(Controls_License))]
    [TemplatePart(Name = "PART_IconHost", Type = typeof(Image))]
    [ContentProperty("Text")]
    [Localizability(LocalizationCategory.Text)]
    public class IconTextBox : System.Windows.Controls.TextBox
    {
        public ImageSource IsEnabledIcon
        {
            get { return GetValue(IsEnabledIconProperty) as ImageSource; }
            set { SetValue(IsEnabledIconProperty, value); }
        }

        public ImageSource IsDisabledIcon
        {
            get { return GetValue(IsDisabledIconProperty) as ImageSource; }
            set { SetValue(IsDisabledIconProperty, value); }
        }

        public IconTextBox()
            : base()
        {
            LicenseManager.Validate(typeof(IconTextBox));
        }

        /// <summary>
        /// Registers each property once for the type. The null defaults make an unset icon return
        /// null from its getter, and the as cast also yields null for any non-ImageSource value.
        /// </summary>
        static IconTextBox()
        {
            IsEnabledIconProperty = DependencyProperty.Register(nameof(IsEnabledIcon), typeof(ImageSource), typeof(IconTextBox),
                new FrameworkPropertyMetadata((ImageSource)null));

            IsDisabledIconProperty = DependencyProperty.Register(nameof(IsDisabledIcon), typeof(ImageSource), typeof(IconTextBox),
                new FrameworkPropertyMetadata((ImageSource)null));
        }

        public static readonly DependencyProperty IsEnabledIconProperty;
        public static readonly DependencyProperty IsDisabledIconProperty;
    }
}

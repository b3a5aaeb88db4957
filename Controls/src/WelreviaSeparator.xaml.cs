/*
 * Defines a separator user control whose look is set by a top brush, a bottom brush and an
 * orientation, all dependency properties so they can be styled and bound. Changing Orientation
 * runs a callback that sets SubOrientation to the perpendicular direction, keeping the two
 * crosswise. The defaults, Horizontal and Vertical, already agree, because the callback does not
 * run for default values.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using Welrevia.Controls.Resources;
using System.ComponentModel;

namespace Welrevia.Controls
{
    [LicenseProvider(typeof(Controls_License))]
    public partial class WelreviaSeparator : UserControl
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaSeparator" /> class.
        /// </summary>
        public WelreviaSeparator()
        {
            LicenseManager.Validate(typeof(WelreviaSeparator));

            this.InitializeComponent();

            // Set after InitializeComponent, these local values take precedence over style
            // setters, so the control shows no border of its own and its look comes from the two
            // brushes.
            this.BorderBrush = null;
            this.BorderThickness = new Thickness(0);            
        }

        #endregion

        #region SeparatorTopBrush DependencyProperty

        /// <summary>
        /// Registered under a property name read from the resource strings; the default black top
        /// brush and white bottom brush apply until a value is set.
        /// </summary>
        public static readonly DependencyProperty SeparatorTopBrushProperty =
            DependencyProperty.Register(Welrevia.Controls.Resources.Properties.WelreviaSeparator_SeparatorTopBrush, typeof(Brush), typeof(WelreviaSeparator),
            new FrameworkPropertyMetadata(Brushes.Black));

        public Brush SeparatorTopBrush
        {
            get { return (Brush)GetValue(SeparatorTopBrushProperty); }
            set { SetValue(SeparatorTopBrushProperty, value); }
        }        
        #endregion

        #region SeparatorBottomBrush DependencyProperty

        public static readonly DependencyProperty SeparatorBottomBrushProperty =
            DependencyProperty.Register(Welrevia.Controls.Resources.Properties.WelreviaSeparator_SeparatorBottomBrush, typeof(Brush), typeof(WelreviaSeparator),
            new FrameworkPropertyMetadata(Brushes.White));

        public Brush SeparatorBottomBrush
        {
            get { return (Brush)GetValue(SeparatorBottomBrushProperty); }
            set { SetValue(SeparatorBottomBrushProperty, value); }
        }
        #endregion

        #region Orientation DependencyProperty

        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register(Welrevia.Controls.Resources.Properties.WelreviaSeparator_Orientation, typeof(Orientation), typeof(WelreviaSeparator),
            new FrameworkPropertyMetadata(Orientation.Horizontal, OnOrientationChanged));

        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        /// <summary>
        /// Called when [orientation changed].
        /// </summary>
        /// <param name="d">The d.</param>
        /// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnOrientationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            WelreviaSeparator o = (WelreviaSeparator)d;
            // Horizontal maps to Vertical and Vertical to Horizontal; for example, setting
            // Orientation to Vertical makes SubOrientation Horizontal.
            o.SubOrientation = (Orientation)(e.NewValue) == Orientation.Horizontal?  Orientation.Vertical:Orientation.Horizontal;
        }

        #endregion

        #region SubOrientation DependencyProperty

        internal static readonly DependencyProperty SubOrientationProperty =
            DependencyProperty.Register(Welrevia.Controls.Resources.Properties.WelreviaSeparator_SubOrientation, typeof(Orientation), typeof(WelreviaSeparator),
            new FrameworkPropertyMetadata(Orientation.Vertical));

        /// <summary>
        /// The field is internal while this wrapper is public, so code outside the assembly can
        /// still read or set it; a value set here directly is overwritten on the next Orientation
        /// change.
        /// </summary>
        public Orientation SubOrientation
        {
            get { return (Orientation)GetValue(SubOrientationProperty); }
            set { SetValue(SubOrientationProperty, value); }
        }
        #endregion        

    }

}

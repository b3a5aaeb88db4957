using System.ComponentModel;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

using Welrevia.Utility.Exceptions;

namespace Welrevia.Controls
{
    /// <summary>
    /// An Adorner for the <see cref="ElectropherogramPrimitive" /> control.
    /// </summary>
    /// <remarks> 
    /// This Adorner implements a Rubberband for <see cref="ElectropherogramPrimitive" />.
    /// Note: For the user to select a Rubberband from <see cref="ElectropherogramPrimitive" />, because
    /// of limitation within WPF, it is required to set the <see cref="ElectropherogramPrimitive" /> properties:
    /// 
    /// Background="Transparent" IsHitTestVisible="True" Focusable="True"
    /// 
    /// Furthermore, this Adorner class is not thread safe.
    /// </remarks>
    [LicenseProvider(typeof(Controls_License))]
    public class ElectropherogramRubberbandAdorner : Adorner
    {
        /// <summary>
        /// This minimum distance in screen coordinates is required to be able to create a valid Rubberband.
        /// </summary>
        internal const double MinDrag = 6.0;
        private ElectropherogramPrimitive electropherogram;
        private RectangleGeometry rect;
        private Path rubberband;
        private UIElement child;
        private Rect rubberBandSelectRect;
        private Point anchorPoint;

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectropherogramRubberbandAdorner"/> class.
        /// </summary>
        /// <param name="adornedElement">The electropherogram control that the rubberband is drawn on.</param>
        public ElectropherogramRubberbandAdorner(UIElement adornedElement)
            : base(adornedElement)
        {
            LicenseManager.Validate(typeof(ElectropherogramRubberbandAdorner));
            this.child = adornedElement;
            this.rect = new RectangleGeometry();
            this.rubberband = new Path();
            this.rubberband.Data = this.rect;
            this.rubberband.Stroke = Brushes.Black;
            this.rubberband.StrokeThickness = 1.0;
            this.rubberband.Fill = new SolidColorBrush(Color.FromArgb(48, 0, 0, 255));
            this.rubberband.Visibility = Visibility.Hidden;
            this.AddVisualChild(this.rubberband);
            this.MouseMove += new MouseEventHandler(this.DrawSelection);
            this.MouseLeftButtonUp += new MouseButtonEventHandler(this.EndSelection);
        }

        #region Properties
        /// <summary>
        /// Return current selected area in screen coordinates of parent control (<see cref="Visual.Parent" /> property).
        /// </summary>
        public Rect SelectRect
        {
            get { return this.rubberBandSelectRect; }
        }

        /// <summary>
        /// Retruns current <see cref="System.Windows.Shapes.Path" /> draw by adorner as feedback for mouse events.
        /// </summary>
        public Path Rubberband
        {
            get { return this.rubberband; }
        }
        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        /// <summary>
        /// Gets or sets the associated <see cref="ElectropherogramPrimitive" />.
        /// </summary>
        /// <note type="caution">
        /// Because this adorner control is separated from the view isn´t possible to declear it within the XAML.
        /// </note>
        public ElectropherogramPrimitive Electropherogram
        {
            get { return this.electropherogram; }
            set { this.electropherogram = value; }
        }
        #endregion Properties

        protected override Size ArrangeOverride(Size finalSize)
        {
            Size results = base.ArrangeOverride(finalSize);
            ((UIElement)GetVisualChild(0)).Arrange(new Rect(new Point(), results));
            return results;
        }

        /// <summary>
        /// Initialize Rubberband selection process by remenber the anchorPoint and capturing mouse (Note: Not part of the explict interface).
        /// </summary>
        /// <remarks>
        /// Throws:
        /// <list type="bullet">
        /// <item>
        /// <description>
        /// <exception cref="WelreviaAssertionException"> Will be thrown if the mouse event has not been captured.
        /// </description>
        /// </item>
        /// </list>
        /// </remarks>
        public void StartSelection(Point newAnchorPoint, Point newMouseLocation)
        {
            var hasMouseCaptured = Mouse.Capture(this, CaptureMode.Element);
            WelreviaAssertion.Assert(hasMouseCaptured, Welrevia.Utility.Resources.Exceptions.ElectropherogramRubberbandAdorner_UnexpectedCapturingMouseError);

            this.anchorPoint = newAnchorPoint;
            this.rubberBandSelectRect = GetSelectRectFromCoordinates(newAnchorPoint, newMouseLocation);
            this.rect.Rect = this.rubberBandSelectRect;
            if (this.rubberband.Visibility != Visibility.Visible)
            {
                this.rubberband.Visibility = Visibility.Visible;
            }
        }

        private void DrawSelection(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Limit coordinates to parent control area.
                Point currentMousePosition = e.GetPosition(this.child);

                if (currentMousePosition.X < 0.0)
                {
                    currentMousePosition.X = 0.0;
                }
                else if (currentMousePosition.X > this.child.RenderSize.Width)
                {
                    currentMousePosition.X = this.child.RenderSize.Width;
                }

                if (currentMousePosition.Y < 0.0)
                {
                    currentMousePosition.Y = 0.0;
                }
                else if (currentMousePosition.Y > this.child.RenderSize.Height)
                {
                    currentMousePosition.Y = this.child.RenderSize.Height;
                }

                this.rubberBandSelectRect = GetSelectRectFromCoordinates(this.anchorPoint, currentMousePosition);
                this.rect.Rect = this.rubberBandSelectRect;
                AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(this.child);
                adornerLayer.InvalidateArrange();
            }
        }

        private Rect GetSelectRectFromCoordinates(Point newAnchorPoint, Point mousePosition)
        {
            Rect newSelectRect = new Rect();
            newSelectRect = this.rubberBandSelectRect;

            // Sanity: Ensure x and width are > 0.
            if (mousePosition.X < newAnchorPoint.X)
            {
                newSelectRect.X = mousePosition.X;
                newSelectRect.Width = newAnchorPoint.X - mousePosition.X;
            }
            else
            {
                newSelectRect.X = newAnchorPoint.X;
                newSelectRect.Width = mousePosition.X - newAnchorPoint.X;
            }

            // Sanity: Ensure y and height are > 0
            if (mousePosition.Y < newAnchorPoint.Y)
            {
                newSelectRect.Y = mousePosition.Y;
                newSelectRect.Height = newAnchorPoint.Y - mousePosition.Y;
            }
            else
            {
                newSelectRect.Y = newAnchorPoint.Y;
                newSelectRect.Height = mousePosition.Y - newAnchorPoint.Y;
            }

            return newSelectRect;
        }

        /// <summary>
        /// Terminates the Rubberband selection process and automatically stops to capture the mouse.
        /// </summary>
        /// <remarks>
        /// If the selected reagion is smaller then <see cref="MinDrag" /> than Rubberband will not be applied.
        /// </remarks>
        private void EndSelection(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Released)
            {
                this.rubberband.Visibility = Visibility.Hidden;
                Mouse.Capture(null);
                if (this.SelectRect.Width > MinDrag && this.SelectRect.Height > MinDrag)
                {
                    Rect selectedAreaOnScreen = new Rect();
                    selectedAreaOnScreen.X = this.SelectRect.X;
                    selectedAreaOnScreen.Y = this.SelectRect.Y;
                    selectedAreaOnScreen.Width = this.SelectRect.Width;
                    selectedAreaOnScreen.Height = this.SelectRect.Height;
                    this.electropherogram.SetRubberbandRectFromScreenCoordinates(selectedAreaOnScreen);
                }
            }
        }

        protected override Visual GetVisualChild(int index)
        {
            return this.rubberband;
        }
    }
}

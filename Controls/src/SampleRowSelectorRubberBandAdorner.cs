/*
 * Draws a rubber-band selection rectangle over an element while the mouse moves across it. The
 * constructor stores the brushes and the anchor point, adds one DrawingVisual child, adds itself
 * to the given adorner layer and subscribes to the element's MouseMove. Each move clamps the
 * pointer to the element's render size, builds a rectangle between the anchor and the pointer,
 * stores it in SelectionRectangle and redraws the overlay. Detach reverses both the subscription
 * and the layer entry.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Input;

namespace Welrevia.Controls
{
    /// <summary>
    /// Draws a rubber band selection rectangle over the adorned element while the mouse moves.
    /// </summary>
    public class SampleRowSelectorRubberBandAdorner : Adorner
    {
        // private members
        private DrawingVisual _visualOverlay;
        private SolidColorBrush _selectionBrush, _selectionStroke;
        private AdornerLayer _layer;
        private Point _anchorPoint;
        private Rect _selectionRect;
        internal const double MinDrag = 6;

        public SampleRowSelectorRubberBandAdorner(FrameworkElement adornedElement,
            AdornerLayer adornerLayer, SolidColorBrush selectionBrush, SolidColorBrush selectionStroke, Point startPoint)
            : base(adornedElement)
        {
            _selectionBrush = selectionBrush;
            _selectionStroke = selectionStroke;
            _layer = adornerLayer;
            _anchorPoint = startPoint;

            //turn off hit testing
            this.IsHitTestVisible = false;

            // The overlay is registered as a visual child here, and VisualChildrenCount and
            // GetVisualChild report it, so WPF renders what DrawRubberBand puts in it.
            _visualOverlay = new DrawingVisual();
            this.AddVisualChild(_visualOverlay);

            // Adding itself to the layer here means the adorner shows as soon as it is
            // constructed.
            _layer.Add(this);

            //start listening to the selection changes
            adornedElement.MouseMove += new MouseEventHandler(AdornedElement_MouseMove);
        }

        /// <summary>
        /// Gets the current selection rectangle in the coordinates of the adorned element.
        /// </summary>
        /// <value>The selection rectangle.</value>
        public Rect SelectionRectangle
        {
            get { return _selectionRect; }
            private set
            {
                if (value != _selectionRect)
                    _selectionRect = value;
            }
        }

        /// <summary>
        /// Stops listening to mouse moves and removes this adorner from its layer.
        /// </summary>
        public void Detach()
        {
            // A new delegate instance still unsubscribes, because delegate equality compares the
            // target and the method.
            AdornedElement.MouseMove -= new MouseEventHandler(AdornedElement_MouseMove);
            _layer.Remove(this);
        }

        private void AdornedElement_MouseMove(object sender, MouseEventArgs e)
        {
            Point mousePosition = e.GetPosition(AdornedElement);

            // Clamping keeps the band inside the element: with a width of 200, X = -15 becomes 0
            // and X = 250 becomes 200.
            if (mousePosition.X < 0)
                mousePosition.X = 0;
            else if (mousePosition.X > AdornedElement.RenderSize.Width)
                mousePosition.X = AdornedElement.RenderSize.Width;

            if (mousePosition.Y < 0)
                mousePosition.Y = 0;
            else if (mousePosition.Y > AdornedElement.RenderSize.Height)
                mousePosition.Y = AdornedElement.RenderSize.Height;

            //calculate selection rectangle and store it
            SelectionRectangle = 
                GetSelectRectFromCoordinates(_anchorPoint, mousePosition);

            DrawRubberBand();
        }

        /// <summary>
        /// Orders each axis so the width and height are never negative, which the Rect setters
        /// would reject. For example, anchor (50,40) and mouse (20,90) give X=20, Width=30, Y=40,
        /// Height=50.
        /// </summary>
        private Rect GetSelectRectFromCoordinates(Point newAnchorPoint, Point mousePosition)
        {
            Rect rectRubberBand = SelectionRectangle;

            if (mousePosition.X < newAnchorPoint.X)
            {
                rectRubberBand.X = mousePosition.X;
                rectRubberBand.Width = newAnchorPoint.X - mousePosition.X;
            }
            else
            {
                rectRubberBand.X = newAnchorPoint.X;
                rectRubberBand.Width = mousePosition.X - newAnchorPoint.X;
            }

            if (mousePosition.Y < newAnchorPoint.Y)
            {
                rectRubberBand.Y = mousePosition.Y;
                rectRubberBand.Height = newAnchorPoint.Y - mousePosition.Y;
            }
            else
            {
                rectRubberBand.Y = newAnchorPoint.Y;
                rectRubberBand.Height = mousePosition.Y - newAnchorPoint.Y;
            }
            return rectRubberBand;
        }

        private void DrawRubberBand()
        {
            this.SnapsToDevicePixels = true;
            // RenderOpen replaces the visual's previous drawing, so only the current rectangle is
            // shown after each move.
            using (DrawingContext dc = _visualOverlay.RenderOpen())
            {
                dc.DrawRectangle(_selectionBrush,
                new Pen(_selectionStroke, 1),
                SelectionRectangle);
            }
        }

        protected override int VisualChildrenCount
        {
            get
            {
                return 1;
            }
        }

        protected override Visual GetVisualChild(int index)
        {
            // The index is ignored because the overlay is the only child.
            return _visualOverlay;
        }
    }
}

namespace Welrevia.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media;

    /// <summary>
    /// Rubber Band Adorner Class
    /// </summary>
    [LicenseProvider(typeof(Controls_License))]
    public class RubberBandAdorner : Adorner
    {
        #region Member Variables        

        /// <summary>
        /// Selection Brush
        /// </summary>
        private SolidColorBrush _selectionBrush;

        /// <summary>
        /// Selection Stroke
        /// </summary>
        private SolidColorBrush _selectionStroke;

        /// <summary>
        /// Drawing Visual
        /// </summary>
        private DrawingVisual _drawingVisual;

        /// <summary>
        /// Adorner Layer
        /// </summary>
        private AdornerLayer _adornerLayer;

        /// <summary>
        /// Use for the mouse movement and drawing
        /// </summary>
        private Point _startPoint;

        /// <summary>
        /// Selection Rectangle
        /// </summary>
        private Rect _selectionRectangle;

        #endregion


        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RubberBandAdorner"/> class.
        /// </summary>
        /// <param name="adornedElement">The adorned element.</param>
        /// <param name="adornerLayer">The adorner layer.</param>
        /// <param name="selectionBrush">The selection brush.</param>
        /// <param name="selectionStroke">The selection stroke.</param>
        /// <param name="startPoint">The start point.</param>
        public RubberBandAdorner(FrameworkElement adornedElement, AdornerLayer adornerLayer, SolidColorBrush selectionBrush, SolidColorBrush selectionStroke, Point startPoint)
            : base(adornedElement)
        {
            LicenseManager.Validate(typeof(RubberBandAdorner));
            _selectionBrush = selectionBrush;
            _selectionStroke = selectionStroke;
            _adornerLayer = adornerLayer;
            _startPoint = startPoint;

            // do not allow the editing.
            IsHitTestVisible = false;

            // create the new drawing for the selection box.
            _drawingVisual = new DrawingVisual();

            // attach the new drawing to this adorner.
            AddVisualChild(_drawingVisual);

            // add this adorner to the adorner layer.
            adornerLayer.Add(this);

            adornedElement.MouseMove += new MouseEventHandler(AdornedElement_MouseMove);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the selection rectangle.
        /// </summary>
        /// <value>The selection rectangle.</value>
        public Rect SelectionRectangle
        {
            get { return _selectionRectangle; }
            private set { _selectionRectangle = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Detaches this instance.
        /// </summary>
        public void Detach()
        {
            AdornedElement.MouseMove -= new MouseEventHandler(AdornedElement_MouseMove);
            _adornerLayer.Remove(this);
        }

        #endregion

        #region Private Event Handling Methods

        /// <summary>
        /// Adorned element mouse move event handler.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments.</param>
        private void AdornedElement_MouseMove(object sender, MouseEventArgs e)
        {
            Point endPoint = e.GetPosition(AdornedElement);
            endPoint.Y = Math.Max(0.0, endPoint.Y);
            endPoint.Y = Math.Min(AdornedElement.RenderSize.Height, endPoint.Y);

            Point topLeft = new Point(0.0, _startPoint.Y);
            Point bottomRight = new Point(AdornedElement.RenderSize.Width, endPoint.Y);

            SelectionRectangle = new Rect(topLeft, bottomRight);
            DrawRubberBand();
        }

        #endregion

        #region Private UI Methods

        /// <summary>
        /// Draws the rect.
        /// </summary>
        private void DrawRubberBand()
        {
            SnapsToDevicePixels = true;
            using (DrawingContext drawingContext = _drawingVisual.RenderOpen())
            {
                drawingContext.DrawRectangle(_selectionBrush, new Pen(_selectionStroke, 1.0), SelectionRectangle);
            }
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Visual Child Count container override
        /// </summary>
        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        /// <summary>
        /// Get Visual Child
        /// </summary>
        /// <param name="index">index</param>
        /// <returns>The visual</returns>
        protected override Visual GetVisualChild(int index)
        {
            return _drawingVisual;
        }

        #endregion
    }
}

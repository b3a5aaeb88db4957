/*
 * Draws the horizontal axis of an electropherogram and lets the user pan it by dragging. The scale
 * span comes from the viewport's X bounds. Ticks and labels are placed by mapping scale values
 * through the ScaleCalculator's X transform. A drag's pixel offset is converted to data units by
 * the ratio of the data range to the control width. OnAxisDrag always offsets from the viewport
 * captured before the drag began, so successive move events do not add up. When a maximum viewport
 * is set, any shift that would leave it is ignored.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Welrevia.Utility.Internationalization;
using Welrevia.Utility.BaseClasses;

namespace Welrevia.Controls
{
    /// <summary>
    /// Represents a drag-sensitive axis control for the X-axis coordinate system inside an <see cref="ElectropherogramPrimitive" />.
    /// </summary>
    [LicenseProvider(typeof(Controls_License))]
    public class ElectropherogramXAxis : ElectropherogramAxis
    {
        #region Constructors
        public ElectropherogramXAxis()
        {
            LicenseManager.Validate(typeof(ElectropherogramXAxis));
        }
        #endregion

        #region Scaling
        /// <summary>
        /// Current maximum value of the axis scale span.
        /// </summary>
        internal override double MaxScaleValue
        {
            get
            {
                // Without a viewport there is no span, so NaN is returned instead of a bound.
                if (this.Viewport == null)
                {
                    return double.NaN;
                }
                return this.Viewport.EndX;
            }
        }

        /// <summary>
        /// Current minimum value of the axis scale span.
        /// </summary>
        internal override double MinScaleValue
        {
            get
            {
                if (this.Viewport == null)
                {
                    return double.NaN;
                }
                return this.Viewport.StartX;
            }
        }
        #endregion

        #region UnitText
        /// <summary>
        /// Default unit text.
        /// </summary>
        public static readonly string UnitTextDefault = Welrevia.Controls.Resources.Labels.Electropherogram_UnitMinutes;

        /// <summary>
        /// Identifies the <see cref="UnitText" /> dependency property.
        /// </summary>
        public static readonly DependencyProperty UnitTextProperty =
            DependencyProperty.Register("UnitText", typeof(string), typeof(ElectropherogramXAxis), new FrameworkPropertyMetadata(UnitTextDefault, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Gets or sets the unit text, for instance "min" for minutes.
        /// </summary>
        public string UnitText
        {
            get { return (string)GetValue(UnitTextProperty); }
            set { SetValue(UnitTextProperty, value); }
        }
        #endregion

        /// <summary>
        /// Get width to interpret delta coordinates in as view range.
        /// </summary>
        public override double DragScaleViewRange
        {
            // Drag deltas are divided by this width, so a drag across the full control width moves
            // the view by exactly DragScaleDataRange.
            get { return this.ActualWidth; }
        }

        protected override Cursor DragCursor
        {
            get { return Cursors.ScrollWE; }
        }

        /// <summary>
        /// Called when rendering.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            if (this.ScaleCalculator == null)
            {
                return;
            }

            // Nothing is drawn when either dimension is zero, so no transform is built over an
            // empty rectangle.
            if (this.ActualHeight == 0 || this.ActualWidth == 0)
            {
                return;
            }

            // The transparent fill makes the whole axis area hit-testable, so a drag can start
            // anywhere on it and not only on the drawn ticks and text.
            drawingContext.DrawRectangle(Brushes.Transparent, null, new Rect(0, 0, this.ActualWidth, this.ActualHeight));

            TransformGroup transformGroup = new TransformGroup();
            this.ScaleCalculator.CalculateTransformX(transformGroup, new Rect(0, 0, this.ActualWidth, this.ActualHeight));

            // xend is the right limit for tick labels. When the unit text is drawn in the
            // top-right corner, labels must end before its left edge.
            double xend = this.ActualWidth;
            if (IsUnitDrawingEnabled)
            {
                FormattedText unitText = new FormattedText(GetUnitString(), StringFormatter.WelreviaCultureInfo, FlowDirection.LeftToRight, this.AxisTypeface, 10.0, Brushes.Black);
                Point upperLeftCorner = new Point(this.ActualWidth - unitText.Width, 0);
                xend = upperLeftCorner.X;
                drawingContext.DrawText(unitText, upperLeftCorner);
            }

            foreach (double scalingPoint in this.ScaleCalculator.ScalingPoints)
            {
                double scale = scalingPoint;
                // Scaling points are in scale units, and GetDataPoint maps each one back to data
                // coordinates for the transform. The tick runs between the transformed positions
                // of data y 0 and y 2 at the same x.
                double dataPoint = this.ScaleCalculator.GetDataPoint(scale);
                Point p1 = transformGroup.Transform(new Point(dataPoint, 0));
                Point p2 = transformGroup.Transform(new Point(dataPoint, 2));
                drawingContext.DrawLine(this.ScaleLinePen, p1, p2);

                if (IsUnitDrawingEnabled)
                {
                    FormattedText text = new FormattedText(StringFormatter.FormatDoubleWithStandardDecimalPlaces(scale), StringFormatter.WelreviaCultureInfo, FlowDirection.LeftToRight, AxisTypeface, 10.0, Brushes.Black);
                    Point textPos = transformGroup.Transform(new Point(dataPoint, 2));
                    // The label is centred on its tick: a tick at x 100 with a label 20 wide
                    // starts the label at 90. A label whose right edge would pass xend is skipped,
                    // not clipped.
                    textPos = new Point(textPos.X - text.Width / 2.0, textPos.Y);
                    if (textPos.X + text.Width <= xend)
                    {
                        drawingContext.DrawText(text, textPos);
                    }
                }
            }
        }

        private string GetUnitString()
        {
            // An exponent of zero shows the plain unit. Any other exponent uses the scale-factor
            // format, which includes the exponent.
            if (this.ScaleCalculator.ScaleExponent == 0)
            {
                return StringFormatter.Format(Welrevia.Controls.Resources.Generic.ValueWithUnitFormat, this.UnitText);
            }
            else
            {
                return StringFormatter.Format(Welrevia.Controls.Resources.Electropherogram.UnitWithScaleFactorFormat, this.UnitText, this.ScaleCalculator.ScaleExponent);
            }
        }

        /// <summary>
        /// Invoked when an unhandled SizeChanged event reaches this element in its route.
        /// </summary>
        /// <param name="sizeInfo">Details of the old and new size involved in the change.</param>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);

            // Tick counts are recomputed only while auto-scaling is enabled and only when the
            // width changes. The results are then copied into the axis properties.
            if (IsAutoScalingEnabled)
            {
                if (sizeInfo.WidthChanged)
                {
                    this.ScaleCalculator.CalculateScalePointCountsFromWidth(sizeInfo);
                    this.MinScalePointCount = this.ScaleCalculator.MinScalePointCount;
                    this.MaxScalePointCount = this.ScaleCalculator.MaxScalePointCount;
                }
            }
        }

        protected override double CalculateDragDelta(Point currentPoint)
        {
            // For example, a 50 px rightward move on a 500 px wide axis with a data range of 10
            // gives 50 / 500 * 10 = 1 data unit.
            double dragDeltaInScreencoodinates = currentPoint.X - DragAnchorPoint.X;
            double dragDeltaInViewPortCoordinates = dragDeltaInScreencoodinates / this.DragScaleViewRange * this.DragScaleDataRange;
            return dragDeltaInViewPortCoordinates;
        }

        protected override void OnAxisDrag(double dragDelta)
        {
            // The delta is subtracted so the content follows the pointer. A drag of 1 unit moves a
            // 2..8 span to 1..7, and the Y bounds stay as they were.
            ViewportBoundary temporaryViewport = new ViewportBoundary(
                this.DragViewportBefore.StartX - dragDelta,
                this.DragViewportBefore.EndX - dragDelta,
                this.DragViewportBefore.StartY,
                this.DragViewportBefore.EndY);

            // The shifted span is accepted only if both ends stay inside the maximum viewport.
            // Otherwise the viewport is left unchanged rather than clamped. For example, with a
            // maximum of 0..10, a start of 1..7 and a delta of 2, the result -1..5 is rejected.
            if (this.MaxViewport != null && 
                this.MaxViewport != ViewportBoundary.DefaultBoundary)
            {
                if (this.DragViewportBefore.StartX - dragDelta >= this.MaxViewport.StartX && 
                    this.DragViewportBefore.EndX - dragDelta <= this.MaxViewport.EndX)
                {
                    this.ScaleViewport = temporaryViewport;
                }
            }
            else
            {
                // With no maximum viewport, or only the default boundary, every shift is accepted.
                this.ScaleViewport = temporaryViewport;
            }
        }
    }
}

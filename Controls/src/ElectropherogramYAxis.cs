namespace Welrevia.Controls
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Media;

    using Welrevia.Controls.Resources;
    using Welrevia.Utility.Internationalization;

    /// <summary>
    /// The y axis for the <see cref="Electropherogram"/>.
    /// </summary>
    public class ElectropherogramYAxis : 
        ElectropherogramAxis
    {
        /// <summary>
        /// The default unit text.
        /// </summary>
        public static readonly string UnitTextDefault = Labels.Electropherogram_UnitRFULong;

        /// <summary>
        /// The default short unit text.
        /// </summary>
        public static readonly string UnitTextShortDefault = Labels.Electropherogram_UnitRFUShort;

        /// <summary>
        /// Registers the <see cref="UnitText"/> as a dependency property.
        /// </summary>
        public static readonly DependencyProperty UnitTextProperty = DependencyProperty.Register(
            "UnitText",
            typeof(string),
            typeof(ElectropherogramYAxis),
            new FrameworkPropertyMetadata(UnitTextDefault, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectropherogramYAxis"/> class.
        /// </summary>
        public ElectropherogramYAxis()
        {
        }

        #region Properties

        /// <summary>
        /// Gets the highest value of the scale calculator.
        /// </summary>
        internal override double MaxScaleValue
        {
            get
            {
                if (this.Viewport == null)
                {
                    return double.NaN;
                }

                return this.Viewport.EndY;
            }
        }

        /// <summary>
        /// Gets the lowest value of the scale calculator.
        /// </summary>
        internal override double MinScaleValue
        {
            get
            {
                if (this.Viewport == null)
                {
                    return double.NaN;
                }

                return this.Viewport.StartY;
            }
        }

        /// <summary>
        /// Gets or sets the unit text.
        /// </summary>
        public string UnitText
        {
            get { return (string)this.GetValue(UnitTextProperty); }
            set { this.SetValue(UnitTextProperty, value); }
        }

        /// <summary>
        /// Gets the range of scale view.
        /// </summary>
        public override double DragScaleViewRange
        {
            get { return this.ActualHeight; }
        }

        /// <summary>
        /// Gets the cursor which should be displayed depending on whether the <see cref="ElectropherogramAxis.IsDraggingEnabled"/> is set to true.
        /// </summary>
        protected override Cursor DragCursor
        {
            get { return Cursors.ScrollNS; }
        }
        
        #endregion // Properties

        #region Methods
        
        /// <summary>
        /// Describes the content of the axis.
        /// </summary>
        /// <param name="drawingContext">
        /// The drawing instructions for the axis. 
        /// </param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            if (this.ScaleCalculator == null)
            {
                return;
            }

            if (this.ActualHeight == 0 || this.ActualWidth == 0)
            {
                return;
            }

            //// draw background
            drawingContext.DrawRectangle(
                Brushes.Transparent,
                null,
                new Rect(0.0, 0.0, this.ActualWidth, this.ActualHeight));

            TransformGroup transformGroupY = new TransformGroup();
            this.ScaleCalculator.CalculateTransformY(transformGroupY, new Rect(0, 0, this.ActualWidth, this.ActualHeight));

            if (this.IsUnitDrawingEnabled)
            {
                FormattedText unitText = new FormattedText(
                    this.GetUnitString(),
                    StringFormatter.WelreviaCultureInfo,
                    FlowDirection.LeftToRight,
                    this.AxisTypeface,
                    10,
                    Brushes.Black);

                unitText.SetMaxTextWidths(new[] { this.ActualHeight });
                Point unitPoint;
                if (unitText.Width > this.ActualHeight)
                {
                    unitPoint = new Point(14, this.ActualHeight - (unitText.Width / 2));
                }
                else
                {
                    unitPoint = new Point(14, this.ActualHeight / 2);
                }

                Point unitTextPosition = new Point(unitPoint.X - (unitText.Width / 2), unitPoint.Y - (unitText.Height / 2));

                RotateTransform rotateUnitText = new RotateTransform(-90);
                rotateUnitText.CenterX = unitPoint.X;
                rotateUnitText.CenterY = unitPoint.Y;
                drawingContext.PushTransform(rotateUnitText);

                drawingContext.DrawText(unitText, unitTextPosition);

                drawingContext.Pop();
            }

            foreach (double tick in this.ScaleCalculator.ScalingPoints)
            {
                double value = tick;
                double dataPoint = this.ScaleCalculator.GetDataPoint(value);

                Point start = transformGroupY.Transform(new Point(this.ActualWidth, dataPoint));
                Point end = transformGroupY.Transform(new Point(this.ActualWidth - 2.0, dataPoint));
                drawingContext.DrawLine(ScaleLinePen, start, end);

                FormattedText formattedtext = new FormattedText(
                    StringFormatter.FormatDoubleWithStandardDecimalPlaces(value),
                    StringFormatter.WelreviaCultureInfo,
                    FlowDirection.LeftToRight,
                    this.AxisTypeface,
                    10,
                    Brushes.Black);
                formattedtext.TextAlignment = TextAlignment.Right;

                Point scalePointPosition = transformGroupY.Transform(new Point(this.ActualWidth - 2.0 - 2.0, dataPoint));
                scalePointPosition = new Point(scalePointPosition.X, scalePointPosition.Y - (formattedtext.Height / 2));

                drawingContext.DrawText(formattedtext, scalePointPosition);
            }
        }

        /// <summary>
        /// Gets the string which represents the unit.
        /// </summary>
        /// <returns>The unit string.</returns>
        private string GetUnitString()
        {
            return StringFormatter.Format(this.UnitText, this.ScaleCalculator.ScaleExponent);
        }

        /// <summary>
        /// Called if the size of the <see cref="ElectropherogramAxis.ElectropherogramGraphControl"/> changed and the <see cref="ElectropherogramAxis.IsAutoScalingEnabled"/> is set to true.
        /// </summary>
        /// <param name="sizeInfo">Gives the new size of the <see cref="ElectropherogramAxis.ElectropherogramGraphControl"/>.</param>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);

            if (this.IsAutoScalingEnabled && sizeInfo.HeightChanged)
            {
                this.ScaleCalculator.CalculateScalePointCountsFromHeight(sizeInfo);
                this.MinScalePointCount = this.ScaleCalculator.MinScalePointCount;
                this.MaxScalePointCount = this.ScaleCalculator.MaxScalePointCount;
            }
        }

        /// <summary>
        /// Calculates the total drag distance in data values.
        /// </summary>
        /// <param name="currentPoint">The screen coordinates of the current point.</param>
        /// <returns>The totale drag distance.</returns>
        protected override double CalculateDragDelta(Point currentPoint)
        {
            return (((currentPoint.Y - this.DragAnchorPoint.Y) / this.DragScaleViewRange) * this.DragScaleDataRange);
        }

        /// <summary>
        /// Called if drag is performed and can be done (i.e. <see cref="ElectropherogramAxis.IsDraggingEnabled"/> is set to true).
        /// </summary>
        /// <param name="dragDelta">The difference between the current mouse pointer and the pointer of the last repaint.</param>
        protected override void OnAxisDrag(double dragDelta)
        {
            ViewportBoundary viewportNew = new ViewportBoundary(
                this.DragViewportBefore.StartX, 
                this.DragViewportBefore.EndX, 
                this.DragViewportBefore.StartY + dragDelta, 
                this.DragViewportBefore.EndY + dragDelta);

            if (this.MaxViewport == null || this.MaxViewport == ViewportBoundary.DefaultBoundary)
            {
                this.ScaleViewport = viewportNew;
            }
            else
            {
                if ((this.DragViewportBefore.StartY + dragDelta) >= this.MaxViewport.StartY && (this.DragViewportBefore.EndY + dragDelta) <= this.MaxViewport.EndY)
                {
                    this.ScaleViewport = viewportNew;
                }
            }
        }
        #endregion // Methods
    }
}

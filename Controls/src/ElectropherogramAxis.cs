namespace Welrevia.Controls
{
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Media;

    /// <summary>
    /// The base of the axes of an electropherogram: it holds the viewport the axis shows, the
    /// <see cref="ElectropherogramScaleCalculator"/> that gives its scaling points, and the drag gesture that moves
    /// the viewport along the axis.
    /// </summary>
    public abstract class ElectropherogramAxis : FrameworkElement
    {
        #region Private Fields

        private readonly ElectropherogramScaleCalculator scaleCalculator;
        private bool isDragging;

        #endregion

        #region Dependency Properties

        /// <summary>
        /// Identifies the <see cref="Viewport"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ViewportProperty = DependencyProperty.Register(
            "Viewport",
            typeof(ViewportBoundary),
            typeof(ElectropherogramAxis),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, OnScaleChanged));

        /// <summary>
        /// Identifies the <see cref="MaxViewport"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MaxViewportProperty = DependencyProperty.Register(
            "MaxViewport",
            typeof(ViewportBoundary),
            typeof(ElectropherogramAxis),
            new PropertyMetadata(null));

        /// <summary>
        /// Identifies the <see cref="ScaleViewport"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ScaleViewportProperty = DependencyProperty.Register(
            "ScaleViewport",
            typeof(ViewportBoundary),
            typeof(ElectropherogramAxis),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnScaleViewportChanged));

        /// <summary>
        /// Identifies the <see cref="IsDraggingEnabled"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsDraggingEnabledProperty = DependencyProperty.Register(
            "IsDraggingEnabled",
            typeof(bool),
            typeof(ElectropherogramAxis),
            new PropertyMetadata(false));

        /// <summary>
        /// Identifies the <see cref="IsAutoScalingEnabled"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsAutoScalingEnabledProperty = DependencyProperty.Register(
            "IsAutoScalingEnabled",
            typeof(bool),
            typeof(ElectropherogramAxis),
            new PropertyMetadata(true));

        /// <summary>
        /// Identifies the <see cref="IsUnitDrawingEnabled"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsUnitDrawingEnabledProperty = DependencyProperty.Register(
            "IsUnitDrawingEnabled",
            typeof(bool),
            typeof(ElectropherogramAxis),
            new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Identifies the <see cref="MinScalePointCount"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MinScalePointCountProperty = DependencyProperty.Register(
            "MinScalePointCount",
            typeof(int),
            typeof(ElectropherogramAxis),
            new FrameworkPropertyMetadata(ElectropherogramScaleCalculator.MinScalePointCountDefault, FrameworkPropertyMetadataOptions.AffectsRender, OnScaleChanged));

        /// <summary>
        /// Identifies the <see cref="MaxScalePointCount"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MaxScalePointCountProperty = DependencyProperty.Register(
            "MaxScalePointCount",
            typeof(int),
            typeof(ElectropherogramAxis),
            new FrameworkPropertyMetadata(ElectropherogramScaleCalculator.MaxScalePointCountDefault, FrameworkPropertyMetadataOptions.AffectsRender, OnScaleChanged));

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectropherogramAxis"/> class.
        /// </summary>
        protected ElectropherogramAxis()
        {
            this.scaleCalculator = new ElectropherogramScaleCalculator();
            this.AxisTypeface = new Typeface(SystemFonts.MessageFontFamily, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal);
            this.ScaleLinePen = new Pen(Brushes.Black, 1.0);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the viewport the axis shows, in data coordinates.
        /// </summary>
        public ViewportBoundary Viewport
        {
            get { return (ViewportBoundary)this.GetValue(ViewportProperty); }
            set { this.SetValue(ViewportProperty, value); }
        }

        /// <summary>
        /// Gets or sets the viewport that dragging the axis may not leave.
        /// </summary>
        public ViewportBoundary MaxViewport
        {
            get { return (ViewportBoundary)this.GetValue(MaxViewportProperty); }
            set { this.SetValue(MaxViewportProperty, value); }
        }

        /// <summary>
        /// Gets or sets the viewport that dragging the axis asks for; the axis shows it at once.
        /// </summary>
        public ViewportBoundary ScaleViewport
        {
            get { return (ViewportBoundary)this.GetValue(ScaleViewportProperty); }
            set { this.SetValue(ScaleViewportProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the viewport can be moved by dragging the axis.
        /// </summary>
        public bool IsDraggingEnabled
        {
            get { return (bool)this.GetValue(IsDraggingEnabledProperty); }
            set { this.SetValue(IsDraggingEnabledProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the number of scaling points follows the size of the axis.
        /// </summary>
        public bool IsAutoScalingEnabled
        {
            get { return (bool)this.GetValue(IsAutoScalingEnabledProperty); }
            set { this.SetValue(IsAutoScalingEnabledProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the unit and the scale values are drawn.
        /// </summary>
        public bool IsUnitDrawingEnabled
        {
            get { return (bool)this.GetValue(IsUnitDrawingEnabledProperty); }
            set { this.SetValue(IsUnitDrawingEnabledProperty, value); }
        }

        /// <summary>
        /// Gets or sets the minimum number of scaling points.
        /// </summary>
        public int MinScalePointCount
        {
            get { return (int)this.GetValue(MinScalePointCountProperty); }
            set { this.SetValue(MinScalePointCountProperty, value); }
        }

        /// <summary>
        /// Gets or sets the maximum number of scaling points.
        /// </summary>
        public int MaxScalePointCount
        {
            get { return (int)this.GetValue(MaxScalePointCountProperty); }
            set { this.SetValue(MaxScalePointCountProperty, value); }
        }

        /// <summary>
        /// Gets the calculator of the scaling points.
        /// </summary>
        public ElectropherogramScaleCalculator ScaleCalculator
        {
            get { return this.scaleCalculator; }
        }

        /// <summary>
        /// Gets or sets the typeface of the scale values and the unit.
        /// </summary>
        public Typeface AxisTypeface { get; set; }

        /// <summary>
        /// Gets or sets the pen of the scale lines.
        /// </summary>
        public Pen ScaleLinePen { get; set; }

        /// <summary>
        /// Gets the highest value of the scale.
        /// </summary>
        internal abstract double MaxScaleValue { get; }

        /// <summary>
        /// Gets the lowest value of the scale.
        /// </summary>
        internal abstract double MinScaleValue { get; }

        /// <summary>
        /// Gets the length in screen coordinates that a drag is measured against.
        /// </summary>
        public abstract double DragScaleViewRange { get; }

        /// <summary>
        /// Gets the cursor shown over the axis when <see cref="IsDraggingEnabled"/> is set.
        /// </summary>
        protected abstract Cursor DragCursor { get; }

        /// <summary>
        /// Gets the screen point where the current drag started.
        /// </summary>
        protected Point DragAnchorPoint { get; private set; }

        /// <summary>
        /// Gets the data range of the scale when the current drag started.
        /// </summary>
        protected double DragScaleDataRange { get; private set; }

        /// <summary>
        /// Gets the viewport when the current drag started.
        /// </summary>
        protected ViewportBoundary DragViewportBefore { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Calculates the drag distance in data values.
        /// </summary>
        /// <param name="currentPoint">The screen coordinates of the current point.</param>
        /// <returns>The drag distance.</returns>
        protected abstract double CalculateDragDelta(Point currentPoint);

        /// <summary>
        /// Moves the viewport by the drag distance.
        /// </summary>
        /// <param name="dragDelta">The drag distance in data values.</param>
        protected abstract void OnAxisDrag(double dragDelta);

        /// <summary>
        /// Shows the drag cursor when the axis can be dragged.
        /// </summary>
        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            this.Cursor = this.IsDraggingEnabled ? this.DragCursor : null;
        }

        /// <summary>
        /// Starts a drag of the axis.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (this.IsDraggingEnabled && this.Viewport != null && this.CaptureMouse())
            {
                this.isDragging = true;
                this.DragAnchorPoint = e.GetPosition(this);
                this.DragViewportBefore = this.Viewport;
                this.DragScaleDataRange = this.MaxScaleValue - this.MinScaleValue;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Moves the viewport while the axis is dragged.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.isDragging)
            {
                this.OnAxisDrag(this.CalculateDragDelta(e.GetPosition(this)));
            }
        }

        /// <summary>
        /// Ends a drag of the axis.
        /// </summary>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (this.isDragging)
            {
                this.isDragging = false;
                this.ReleaseMouseCapture();
                e.Handled = true;
            }
        }

        private static void OnScaleChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramAxis axis = sender as ElectropherogramAxis;
            if (axis != null)
            {
                axis.UpdateScaleCalculator();
            }
        }

        private static void OnScaleViewportChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramAxis axis = sender as ElectropherogramAxis;
            if (axis != null && args.NewValue != null)
            {
                axis.Viewport = (ViewportBoundary)args.NewValue;
            }
        }

        /// <summary>
        /// Hands the point counts and the scale span of the viewport to the scale calculator. The calculator keeps
        /// its minimum below its maximum, so the bound that moves away from the other one is set first.
        /// </summary>
        private void UpdateScaleCalculator()
        {
            if (this.MaxScalePointCount < this.scaleCalculator.MinScalePointCount)
            {
                this.scaleCalculator.MinScalePointCount = this.MinScalePointCount;
                this.scaleCalculator.MaxScalePointCount = this.MaxScalePointCount;
            }
            else
            {
                this.scaleCalculator.MaxScalePointCount = this.MaxScalePointCount;
                this.scaleCalculator.MinScalePointCount = this.MinScalePointCount;
            }

            if (this.Viewport == null || !this.Viewport.IsValidAndHasArea())
            {
                return;
            }

            if (this.MinScaleValue > this.scaleCalculator.MaxScaleValue)
            {
                this.scaleCalculator.MaxScaleValue = this.MaxScaleValue;
                this.scaleCalculator.MinScaleValue = this.MinScaleValue;
            }
            else
            {
                this.scaleCalculator.MinScaleValue = this.MinScaleValue;
                this.scaleCalculator.MaxScaleValue = this.MaxScaleValue;
            }
        }

        #endregion
    }
}

namespace Welrevia.Controls
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media;

    /// <summary>
    /// The electropherogram control: it draws the RFU curves of its <see cref="Samples"/> in the <see cref="Viewport"/>,
    /// with the baseline, the threshold, the peaks and the manual-peak cursor of the foreground sample, lets the user
    /// drag the threshold, add peaks (see <see cref="PeakAddMode"/>) and draw a zoom rectangle, which it reports with
    /// the <see cref="ZoomRectangleUpdated"/> event.
    /// </summary>
    public class ElectropherogramPrimitive : Grid, IElectropherogramPrimitive
    {
        #region Constants

        /// <summary>
        /// The brush of the RFU curves when no other is set.
        /// </summary>
        public static readonly Brush LineBrushDefault = Brushes.Black;

        /// <summary>
        /// The peak label type when no other is set.
        /// </summary>
        public const ElectropherogramPeakLabelType PeakLabelTypeDefault = ElectropherogramPeakLabelType.Time;

        /// <summary>
        /// When set, the curves keep their order so that their colours can be checked.
        /// </summary>
        internal const bool DEBUG_RFU_LINE_COLORS = false;

        #endregion

        #region Private Fields

        private readonly ElectropherogramGraphHost graphHost;
        private readonly ElectropherogramBaselineGraphHost baselineHost;
        private readonly ElectropherogramThresholdGraphHost thresholdHost;
        private readonly ElectropherogramPeakHostAggregator peakHostAggregator;
        private readonly ElectropherogramPeakCursor peakCursor;
        private ElectropherogramRubberbandAdorner rubberbandAdorner;
        private CoordinateTransform coordinateTransform;
        private ViewportBoundary dataViewport;

        #endregion

        #region Dependency Properties & Events

        /// <summary>
        /// Identifies the <see cref="Samples"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SamplesProperty = DependencyProperty.Register(
            "Samples", typeof(IEnumerable), typeof(ElectropherogramPrimitive), new PropertyMetadata(null, OnSamplesChanged));

        /// <summary>
        /// Identifies the <see cref="ForegroundSample"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ForegroundSampleProperty = DependencyProperty.Register(
            "ForegroundSample", typeof(SampleData), typeof(ElectropherogramPrimitive), new PropertyMetadata(null, OnSampleSettingChanged));

        /// <summary>
        /// Identifies the <see cref="IsSuperpositionElectropherogram"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsSuperpositionElectropherogramProperty = DependencyProperty.Register(
            "IsSuperpositionElectropherogram", typeof(bool), typeof(ElectropherogramPrimitive), new PropertyMetadata(false, OnSampleSettingChanged));

        /// <summary>
        /// Identifies the <see cref="IsCChannelElectropherogram"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsCChannelElectropherogramProperty = DependencyProperty.Register(
            "IsCChannelElectropherogram", typeof(bool), typeof(ElectropherogramPrimitive), new PropertyMetadata(false, OnSampleSettingChanged));

        /// <summary>
        /// Identifies the <see cref="LineBrush"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty LineBrushProperty = DependencyProperty.Register(
            "LineBrush", typeof(Brush), typeof(ElectropherogramPrimitive), new PropertyMetadata(LineBrushDefault, OnSampleSettingChanged));

        /// <summary>
        /// Identifies the <see cref="Viewport"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ViewportProperty = DependencyProperty.Register(
            "Viewport", typeof(ViewportBoundary), typeof(ElectropherogramPrimitive), new PropertyMetadata(null, OnViewportChanged));

        /// <summary>
        /// Identifies the <see cref="PeakLabelType"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty PeakLabelTypeProperty = DependencyProperty.Register(
            "PeakLabelType", typeof(ElectropherogramPeakLabelType), typeof(ElectropherogramPrimitive), new PropertyMetadata(PeakLabelTypeDefault, OnPeakSettingChanged));

        /// <summary>
        /// Identifies the <see cref="IsPeakLablesVisible"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsPeakLablesVisibleProperty = DependencyProperty.Register(
            "IsPeakLablesVisible", typeof(bool), typeof(ElectropherogramPrimitive), new PropertyMetadata(true, OnPeakSettingChanged));

        /// <summary>
        /// Identifies the <see cref="EnableThresholdDrag"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty EnableThresholdDragProperty = DependencyProperty.Register(
            "EnableThresholdDrag", typeof(bool), typeof(ElectropherogramPrimitive), new PropertyMetadata(true, OnPeakSettingChanged));

        /// <summary>
        /// Identifies the <see cref="NewThreshold"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty NewThresholdProperty = DependencyProperty.Register(
            "NewThreshold", typeof(double), typeof(ElectropherogramPrimitive), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Identifies the <see cref="PeakAddMode"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty PeakAddModeProperty = DependencyProperty.Register(
            "PeakAddMode", typeof(ElectropherogramPeakAddMode), typeof(ElectropherogramPrimitive), new FrameworkPropertyMetadata(ElectropherogramPeakAddMode.NotEngaged, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnPeakSettingChanged));

        /// <summary>
        /// Identifies the <see cref="RangeOperationType"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty RangeOperationTypeProperty = DependencyProperty.Register(
            "RangeOperationType", typeof(ElectropherogramRangeOperationType), typeof(ElectropherogramPrimitive), new PropertyMetadata(ElectropherogramRangeOperationType.AddPeak, OnPeakSettingChanged));

        /// <summary>
        /// Identifies the <see cref="IsZoomEnabled"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsZoomEnabledProperty = DependencyProperty.Register(
            "IsZoomEnabled", typeof(bool), typeof(ElectropherogramPrimitive), new PropertyMetadata(true));

        /// <summary>
        /// Identifies the <see cref="ZoomRectangleUpdated"/> routed event.
        /// </summary>
        public static readonly RoutedEvent ZoomRectangleUpdatedEvent = EventManager.RegisterRoutedEvent(
            "ZoomRectangleUpdated", RoutingStrategy.Bubble, typeof(ZoomRectangleUpdatedEventHandler), typeof(ElectropherogramPrimitive));

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectropherogramPrimitive"/> class.
        /// </summary>
        public ElectropherogramPrimitive()
        {
            this.TextTypeface = new Typeface(SystemFonts.MessageFontFamily, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal);
            this.graphHost = new ElectropherogramGraphHost(this);
            this.baselineHost = new ElectropherogramBaselineGraphHost(this);
            this.thresholdHost = new ElectropherogramThresholdGraphHost(this);
            this.peakHostAggregator = new ElectropherogramPeakHostAggregator(this);
            this.peakCursor = new ElectropherogramPeakCursor(this);
            this.Children.Add(this.graphHost);
            this.Children.Add(this.baselineHost);
            this.Children.Add(this.thresholdHost);
            this.Children.Add(this.peakHostAggregator);
            this.Children.Add(this.peakCursor);

            // The rubber band needs a hit-testable, focusable background (see ElectropherogramRubberbandAdorner).
            this.Background = Brushes.Transparent;
            this.Focusable = true;
            this.ClipToBounds = true;
            this.UpdatePeakSettings();
            this.SizeChanged += (sender, e) => this.UpdateDataToViewTransform();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the samples (<see cref="SampleData"/>) shown.
        /// </summary>
        public IEnumerable Samples
        {
            get { return (IEnumerable)this.GetValue(SamplesProperty); }
            set { this.SetValue(SamplesProperty, value); }
        }

        /// <summary>
        /// Gets or sets the sample whose baseline, threshold and peaks are shown. Without one, every sample of an
        /// electropherogram that is no superposition is in the foreground.
        /// </summary>
        public SampleData ForegroundSample
        {
            get { return (SampleData)this.GetValue(ForegroundSampleProperty); }
            set { this.SetValue(ForegroundSampleProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the samples are superposed, each in its own colour.
        /// </summary>
        public bool IsSuperpositionElectropherogram
        {
            get { return (bool)this.GetValue(IsSuperpositionElectropherogramProperty); }
            set { this.SetValue(IsSuperpositionElectropherogramProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the C channel data of the samples are shown.
        /// </summary>
        public bool IsCChannelElectropherogram
        {
            get { return (bool)this.GetValue(IsCChannelElectropherogramProperty); }
            set { this.SetValue(IsCChannelElectropherogramProperty, value); }
        }

        /// <summary>
        /// Gets or sets the brush of the RFU curves.
        /// </summary>
        public Brush LineBrush
        {
            get { return (Brush)this.GetValue(LineBrushProperty); }
            set { this.SetValue(LineBrushProperty, value); }
        }

        /// <summary>
        /// Gets or sets the viewport shown, in data coordinates. Without a valid one, the data of the samples are shown whole.
        /// </summary>
        public ViewportBoundary Viewport
        {
            get { return (ViewportBoundary)this.GetValue(ViewportProperty); }
            set { this.SetValue(ViewportProperty, value); }
        }

        /// <summary>
        /// Gets or sets the type of the peak labels.
        /// </summary>
        public ElectropherogramPeakLabelType PeakLabelType
        {
            get { return (ElectropherogramPeakLabelType)this.GetValue(PeakLabelTypeProperty); }
            set { this.SetValue(PeakLabelTypeProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the peak labels are shown.
        /// </summary>
        public bool IsPeakLablesVisible
        {
            get { return (bool)this.GetValue(IsPeakLablesVisibleProperty); }
            set { this.SetValue(IsPeakLablesVisibleProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the threshold can be dragged.
        /// </summary>
        public bool EnableThresholdDrag
        {
            get { return (bool)this.GetValue(EnableThresholdDragProperty); }
            set { this.SetValue(EnableThresholdDragProperty, value); }
        }

        /// <summary>
        /// Gets or sets the threshold offset that the last threshold drag asked for, relative to the highest peak.
        /// </summary>
        public double NewThreshold
        {
            get { return (double)this.GetValue(NewThresholdProperty); }
            set { this.SetValue(NewThresholdProperty, value); }
        }

        /// <summary>
        /// Gets or sets the step of adding a peak by hand; a completed peak is added to the peaks of its sample.
        /// </summary>
        public ElectropherogramPeakAddMode PeakAddMode
        {
            get { return (ElectropherogramPeakAddMode)this.GetValue(PeakAddModeProperty); }
            set { this.SetValue(PeakAddModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the kind of range that the peak cursor selects.
        /// </summary>
        public ElectropherogramRangeOperationType RangeOperationType
        {
            get { return (ElectropherogramRangeOperationType)this.GetValue(RangeOperationTypeProperty); }
            set { this.SetValue(RangeOperationTypeProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a zoom rectangle can be drawn.
        /// </summary>
        public bool IsZoomEnabled
        {
            get { return (bool)this.GetValue(IsZoomEnabledProperty); }
            set { this.SetValue(IsZoomEnabledProperty, value); }
        }

        /// <summary>
        /// Gets the typeface of the texts drawn on the electropherogram.
        /// </summary>
        public Typeface TextTypeface { get; private set; }

        /// <summary>
        /// Gets the transform from data to screen coordinates, or null while there is nothing to show.
        /// </summary>
        public Transform DataToViewTransform { get; private set; }

        /// <summary>
        /// Gets the viewport drawn: the set <see cref="Viewport"/> if it is valid, else the data of the samples.
        /// </summary>
        ViewportBoundary IElectropherogramPrimitive.Viewport
        {
            get { return this.ShownViewport; }
        }

        private ViewportBoundary ShownViewport
        {
            get { return (this.Viewport != null && this.Viewport.IsValidAndHasArea()) ? this.Viewport : this.dataViewport; }
        }

        /// <summary>
        /// Occurs when the user has drawn a zoom rectangle; the viewport it covers is shown at once.
        /// </summary>
        public event ZoomRectangleUpdatedEventHandler ZoomRectangleUpdated
        {
            add { this.AddHandler(ZoomRectangleUpdatedEvent, value); }
            remove { this.RemoveHandler(ZoomRectangleUpdatedEvent, value); }
        }

        #endregion

        #region IElectropherogramPrimitive

        /// <summary>
        /// Takes the threshold offset of a threshold drag.
        /// </summary>
        /// <param name="newThresholdValue">The new threshold value.</param>
        public void SetNewThreshold(double newThresholdValue)
        {
            this.NewThreshold = newThresholdValue;
        }

        /// <summary>
        /// Determines whether the baseline, threshold and peaks of the sample are shown.
        /// </summary>
        /// <param name="testSample">The test sample.</param>
        /// <returns><c>true</c> if the sample is in the foreground; otherwise, <c>false</c>.</returns>
        public bool IsForegroundSample(SampleData testSample)
        {
            if (testSample == null)
            {
                return false;
            }

            return this.ForegroundSample != null ? testSample == this.ForegroundSample : !this.IsSuperpositionElectropherogram;
        }

        /// <summary>
        /// Recalculates the data viewport from the curves and peaks; it is shown while no valid viewport is set.
        /// </summary>
        public void UpdateDataViewportAutoScaleFromData()
        {
            Rect dataRect = this.graphHost.DataRect;
            dataRect.Union(this.baselineHost.DataRect);
            dataRect.Union(this.peakHostAggregator.DataRect);
            this.dataViewport = dataRect.IsEmpty ? null : new ViewportBoundary(dataRect.Left, dataRect.Right, dataRect.Top, dataRect.Bottom);
            if (this.ShownViewport == this.dataViewport)
            {
                this.UpdateDataToViewTransform();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the viewport covered by a zoom rectangle and raises <see cref="ZoomRectangleUpdated"/>.
        /// </summary>
        /// <param name="selectedAreaOnScreen">The zoom rectangle, in screen coordinates of this control.</param>
        public void SetRubberbandRectFromScreenCoordinates(Rect selectedAreaOnScreen)
        {
            if (this.coordinateTransform == null)
            {
                return;
            }

            ViewportBoundary requestedViewport = this.coordinateTransform.ScreenToData(selectedAreaOnScreen);
            this.SetCurrentValue(ViewportProperty, requestedViewport);
            this.RaiseEvent(new ZoomRectangleUpdatedRoutedEventArgs(ZoomRectangleUpdatedEvent, requestedViewport));
        }

        /// <summary>
        /// Sets a peak start or end, or starts a zoom rectangle; a double click cancels adding a peak.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (this.PeakAddMode != ElectropherogramPeakAddMode.NotEngaged)
            {
                if (e.ClickCount > 1)
                {
                    this.PeakAddMode = ElectropherogramPeakAddMode.NotEngaged;
                }
                else if (this.PeakAddMode == ElectropherogramPeakAddMode.PeakStartExpected && this.peakCursor.SetPeakStart())
                {
                    this.PeakAddMode = ElectropherogramPeakAddMode.PeakEndExpected;
                }
                else if (this.PeakAddMode == ElectropherogramPeakAddMode.PeakEndExpected && this.peakCursor.SetPeakEnd())
                {
                    this.AddPeak(this.peakCursor.GetPeakArea());
                    this.PeakAddMode = ElectropherogramPeakAddMode.NotEngaged;
                }

                e.Handled = true;
                return;
            }

            // A click on a peak marker activates the peak (ElectropherogramPeakHost) and draws no zoom rectangle.
            AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(this);
            if (this.IsZoomEnabled && this.coordinateTransform != null && adornerLayer != null && !(e.OriginalSource is ElectropherogramPeakHost))
            {
                if (this.rubberbandAdorner == null)
                {
                    this.rubberbandAdorner = new ElectropherogramRubberbandAdorner(this);
                    this.rubberbandAdorner.Electropherogram = this;
                    adornerLayer.Add(this.rubberbandAdorner);
                }

                Point position = e.GetPosition(this);
                this.rubberbandAdorner.StartSelection(position, position);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Cancels adding a peak.
        /// </summary>
        protected override void OnMouseRightButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseRightButtonDown(e);
            if (this.PeakAddMode != ElectropherogramPeakAddMode.NotEngaged)
            {
                this.PeakAddMode = ElectropherogramPeakAddMode.NotEngaged;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Moves the peak cursor with the mouse.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.PeakAddMode != ElectropherogramPeakAddMode.NotEngaged && this.coordinateTransform != null)
            {
                this.peakCursor.MouseDataPoint = this.coordinateTransform.ScreenToData(e.GetPosition(this));
            }
        }

        private static void OnSamplesChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramPrimitive primitive = (ElectropherogramPrimitive)sender;
            INotifyCollectionChanged oldSamples = args.OldValue as INotifyCollectionChanged;
            if (oldSamples != null)
            {
                oldSamples.CollectionChanged -= primitive.Samples_CollectionChanged;
            }

            INotifyCollectionChanged newSamples = args.NewValue as INotifyCollectionChanged;
            if (newSamples != null)
            {
                newSamples.CollectionChanged += primitive.Samples_CollectionChanged;
            }

            primitive.InitializeFromSamples();
        }

        private static void OnSampleSettingChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((ElectropherogramPrimitive)sender).InitializeFromSamples();
        }

        private static void OnViewportChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((ElectropherogramPrimitive)sender).UpdateDataToViewTransform();
        }

        private static void OnPeakSettingChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((ElectropherogramPrimitive)sender).UpdatePeakSettings();
        }

        private void Samples_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.InitializeFromSamples();
        }

        /// <summary>
        /// Hands the samples to the graph, baseline, threshold and peak hosts and to the peak cursor.
        /// </summary>
        private void InitializeFromSamples()
        {
            IEnumerable samples = this.Samples;
            this.graphHost.InitializeFromSamples(samples);
            this.graphHost.SetSampleActive(this.ForegroundSample);
            this.baselineHost.InitializeFromSamples(samples);
            this.thresholdHost.InitializeFromSamples(samples);
            this.peakHostAggregator.InitializeFromSamples(samples);
            this.peakCursor.InitializeFromSamples(samples);
            this.UpdateDataViewportAutoScaleFromData();
            this.UpdateDataToViewTransform();
        }

        /// <summary>
        /// Hands the peak and threshold settings to the hosts and shows the peak cursor while a peak is added.
        /// </summary>
        private void UpdatePeakSettings()
        {
            this.peakHostAggregator.PeakLabelType = this.PeakLabelType;
            this.peakHostAggregator.IsPeakLablesVisible = this.IsPeakLablesVisible;
            this.thresholdHost.EnableThresholdDrag = this.EnableThresholdDrag;
            this.peakCursor.PeakAddMode = this.PeakAddMode;
            this.peakCursor.RangeOperationType = this.RangeOperationType;
            this.peakCursor.ShowCursor = this.PeakAddMode != ElectropherogramPeakAddMode.NotEngaged;
            this.peakCursor.Visibility = this.peakCursor.ShowCursor ? Visibility.Visible : Visibility.Collapsed;
            if (this.PeakAddMode == ElectropherogramPeakAddMode.NotEngaged)
            {
                this.peakCursor.ResetPeakStartAndEnd();
            }
        }

        /// <summary>
        /// Recalculates the transform from data to screen coordinates and hands it to the hosts.
        /// </summary>
        private void UpdateDataToViewTransform()
        {
            ViewportBoundary viewport = this.ShownViewport;
            if (viewport == null || !viewport.IsValidAndHasArea() || this.ActualWidth <= 0 || this.ActualHeight <= 0)
            {
                this.coordinateTransform = null;
                this.DataToViewTransform = null;
            }
            else
            {
                this.coordinateTransform = new CoordinateTransform(viewport, new Size(this.ActualWidth, this.ActualHeight));
                MatrixTransform transform = new MatrixTransform(this.coordinateTransform.DataToScreenMatrix);
                transform.Freeze();
                this.DataToViewTransform = transform;
            }

            this.graphHost.DataToViewTransform = this.DataToViewTransform;
            this.baselineHost.DataToViewTransform = this.DataToViewTransform;
            this.thresholdHost.DataToViewTransform = this.DataToViewTransform;
            this.peakHostAggregator.DataToViewTransform = this.DataToViewTransform;
            this.peakCursor.DataToViewTransform = this.DataToViewTransform;
        }

        /// <summary>
        /// Adds a peak set by hand to the peaks of the foreground sample.
        /// </summary>
        private void AddPeak(PeakArea peakArea)
        {
            SampleData foregroundSample = null;
            if (peakArea == null || this.Samples == null)
            {
                return;
            }

            // The peak cursor works on the last foreground sample, as the hosts do.
            foreach (SampleData sample in this.Samples)
            {
                if (this.IsForegroundSample(sample))
                {
                    foregroundSample = sample;
                }
            }

            if (foregroundSample != null)
            {
                if (foregroundSample.PeakAreas == null)
                {
                    foregroundSample.PeakAreas = new List<PeakArea>();
                }

                foregroundSample.PeakAreas.Add(peakArea);
                if (!(foregroundSample.PeakAreas is INotifyCollectionChanged))
                {
                    this.peakHostAggregator.InitializeFromSamples(this.Samples);
                }
            }
        }

        #endregion
    }
}

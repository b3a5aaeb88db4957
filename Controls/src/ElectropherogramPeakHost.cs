/*
 * Hosts one drawing visual each for the start, maximum and end of every PeakArea in a SampleData,
 * and keeps those visuals in step with the data, brushes, label settings and data-to-view
 * transform. Assigning PeakAreas, whether through the constructor, a SampleData PropertyChanged or
 * the list's own CollectionChanged, rebuilds all visuals through CreatePeakDrawingVisuals. A
 * dictionary maps each visual back to its PeakArea, and the property callbacks then patch the
 * existing visuals in place. Mouse moves mark the first marker found under the pointer as hovered,
 * and releasing a button makes its peak the ActivePeak, whose id is written back to SampleData.
 * Detach removes the event subscriptions.
 */
namespace Welrevia.Controls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Media;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Internationalization;

    /// <summary>
    /// Draws start, maximum and end Peak labels and marker on an electropheorgram.
    /// </summary>
    [LicenseProvider(typeof(Controls_License))]
    public class ElectropherogramPeakHost : FrameworkElement
    {
        #region Private Constants

        /// <summary>
        /// Top area that should allways be free from any visual collisions.
        /// </summary>
        private const double cTopPercentage = 0.5;

        #endregion

        #region Internal Constants

        /// <summary>
        /// The radius of square that peaks are hit tested against. See <see cref="ElectropherogramPeakDrawingVisual.HitTestArea"/>.
        /// </summary>
        internal const double HitTestAreaRadius = 10.0;

        /// <summary>
        /// Default factor by which DataRect stretches the height of the united marker rectangle;
        /// 1.2 leaves 20 % extra room, so a height of 500 becomes 600.
        /// </summary>
        internal const double LabelSafetyTopDefault = 1.2;

        #endregion

        #region Private Fields

        /// <summary>
        /// Child visuals owned by this element; WPF reaches them only through VisualChildrenCount
        /// and GetVisualChild, so every marker must be in here to render and be hit tested.
        /// </summary>
        VisualCollection peakVisuals;
        /// <summary>
        /// Maps each marker visual to the PeakArea it was built from, with three entries sharing
        /// one PeakArea; it is filled together with peakVisuals, so label and active-peak updates
        /// can look up any child visual in it.
        /// </summary>
        Dictionary<ElectropherogramPeakDrawingVisual, PeakArea> drawingVisualToPeakAreaMap;
        /// <summary>
        /// Source of PeakAreas and IsAligned; the host listens to its PropertyChanged until Detach
        /// and writes the active peak id back to it.
        /// </summary>
        SampleData sampleData;
        /// <summary>
        /// Supplies the TextTypeface handed to every marker at creation, so it has to be set
        /// whenever visuals are built.
        /// </summary>
        IElectropherogramPrimitive electropherogramPrimitve;

        #endregion

        #region Route Property Declarations

        /// <summary>
        /// Registers every dependency property before any instance exists. The six brush properties
        /// default to black and only re-brush existing visuals of their own type, while PeakAreas,
        /// IsAligned, IsPeakLablesVisible, PeakLabelType and DataToViewTransform each rebuild or
        /// update the visuals through their callbacks. LabelSafetyTop has no callback, so a new
        /// value only shows on the next DataRect read. PeakLabelType is given no explicit default,
        /// so it starts at the enum's zero value.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification = "JD: Required for dependency properties.")]
        static ElectropherogramPeakHost()
        {
            // This OverrideMetadata call tells the system that this element wants to provide a style that is different than its base class.
            PeakStartBrushProperty = DependencyProperty.Register("PeakStartBrush", typeof(Brush), typeof(ElectropherogramPeakHost), new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender, OnPeakStartBrushChanged));
            PeakMaximumBrushProperty = DependencyProperty.Register("PeakMaximumBrush", typeof(Brush), typeof(ElectropherogramPeakHost), new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender, OnPeakMaximumBrushChanged));
            PeakEndBrushProperty = DependencyProperty.Register("PeakEndBrush", typeof(Brush), typeof(ElectropherogramPeakHost), new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender, OnPeakEndBrushChanged));
            PeakAlignementBrushProperty = DependencyProperty.Register("PeakAlignementBrush", typeof(Brush), typeof(ElectropherogramPeakHost), new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender, OnPeakAlignementBrushChanged));
            PeakAlignementStartBrushProperty = DependencyProperty.Register("PeakAlignementStartBrush", typeof(Brush), typeof(ElectropherogramPeakHost), new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender, OnPeakAlignementStartBrushChanged));
            PeakAlignementEndBrushProperty = DependencyProperty.Register("PeakAlignementEndBrush", typeof(Brush), typeof(ElectropherogramPeakHost), new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender, OnPeakAlignementEndBrushChanged));
            // PeakAreas starts null, so the first non-null assignment in the constructor counts as
            // a change and fires OnPeakAreasChanged.
            PeakAreasProperty = DependencyProperty.Register("PeakAreas", typeof(IList<PeakArea>), typeof(ElectropherogramPeakHost), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, OnPeakAreasChanged));
            PeakLabelTypeProperty = DependencyProperty.Register("PeakLabelType", typeof(ElectropherogramPeakLabelType), typeof(ElectropherogramPeakHost), new PropertyMetadata(OnPeakLabelTypeChanged));
            IsAlignedProperty = DependencyProperty.Register("IsAligned", typeof(bool), typeof(ElectropherogramPeakHost), new PropertyMetadata(false, OnIsAlignedChanged));
            // Labels start visible; CreatePeakLabel returns null for every maximum marker while
            // this is false.
            IsPeakLablesVisibleProperty = DependencyProperty.Register("IsPeakLablesVisible", typeof(bool), typeof(ElectropherogramPeakHost), new PropertyMetadata(true, OnIsPeakLablesVisibleChanged));
            DataToViewTransformProperty = DependencyProperty.Register("DataToViewTransform", typeof(Transform), typeof(ElectropherogramPeakHost), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, OnDataToViewTransformChanged));
            LabelSafetyTopProperty = DependencyProperty.Register("LabelSafetyTop", typeof(double), typeof(ElectropherogramPeakHost), new FrameworkPropertyMetadata(LabelSafetyTopDefault));
            // ActivePeak starts null, which UpdateActivePeak writes to SampleData as the id -1.
            ActivePeakProperty = DependencyProperty.Register("ActivePeak", typeof(PeakArea), typeof(ElectropherogramPeakHost), new PropertyMetadata(null, OnActivePeakChanged));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ElectropherogramPeakHost), new FrameworkPropertyMetadata(typeof(ElectropherogramPeakHost)));
        }

        /// <summary>
        /// Property that stores the PeakStartBrush.
        /// </summary>
        public static readonly DependencyProperty PeakStartBrushProperty;
        /// <summary>
        /// Property that stores the PeakMaximumBrush.
        /// </summary>
        public static readonly DependencyProperty PeakMaximumBrushProperty;
        /// <summary>
        /// Property that stores the PeakEndBrush.
        /// </summary>
        public static readonly DependencyProperty PeakEndBrushProperty;
        /// <summary>
        /// Property that stores the PeakAlignementBrush.
        /// </summary>
        public static readonly DependencyProperty PeakAlignementBrushProperty;
        /// <summary>
        /// Property that stores the PeakAlignementStartBrushProperty.
        /// </summary>
        public static readonly DependencyProperty PeakAlignementStartBrushProperty;
        /// <summary>
        /// Property that stores the PeakAlignementEndBrushProperty.
        /// </summary>
        public static readonly DependencyProperty PeakAlignementEndBrushProperty;

        /// <summary>
        /// Property that stores the PeakAreas.
        /// </summary>
        public static readonly DependencyProperty PeakAreasProperty;

        /// <summary>
        /// Property that stores the PeakLabelType.
        /// </summary>
        public static readonly DependencyProperty PeakLabelTypeProperty;

        /// <summary>
        /// Property that stores the IsAligned.
        /// </summary>
        public static readonly DependencyProperty IsAlignedProperty;

        /// <summary>
        /// Property that stores the IsPeakLablesVisible.
        /// </summary>
        public static readonly DependencyProperty IsPeakLablesVisibleProperty;

        /// <summary>
        /// Property that stores the DataToViewTransform.
        /// </summary>
        public static readonly DependencyProperty DataToViewTransformProperty;
        /// <summary>
        /// Property that stores the LabelSafetyTop.
        /// </summary>
        public static readonly DependencyProperty LabelSafetyTopProperty;
        /// <summary>
        /// Property that stores the ActivePeak.
        /// </summary>
        public static readonly DependencyProperty ActivePeakProperty;
        #endregion


        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectropherogramPeakHost"/> class.
        /// This function must be called to initialize proper.
        /// </summary>
        /// <param name="electropheorgramPrimitve">The <see cref="IElectropherogramPrimitive"/> to use as <see cref="ElectropherogramDataPoint"/> provider.</param>
        /// <param name="sampleData"></param>
        public ElectropherogramPeakHost(IElectropherogramPrimitive electropheorgramPrimitve, SampleData sampleData)
        {
            // Validation comes first; LicenseManager.Validate throws a LicenseException when no
            // valid license is granted, so an unlicensed instance sets up no state and no
            // subscriptions.
            LicenseManager.Validate(typeof(ElectropherogramPeakHost));

            // The primitive is stored before PeakAreas is assigned below, because that assignment
            // builds the markers and reads TextTypeface from it.
            SetElectropherogramCallback(electropheorgramPrimitve);
            // The map and the visual collection must exist before PeakAreas is assigned, since
            // OnPeakAreasChanged clears and refills both.
            this.drawingVisualToPeakAreaMap = new Dictionary<ElectropherogramPeakDrawingVisual, PeakArea>();
            this.peakVisuals = new VisualCollection(this);
            this.sampleData = sampleData;
            // A non-null list fires OnPeakAreasChanged, which subscribes to the list's
            // CollectionChanged when it offers one and creates three markers per peak; a null list
            // leaves the host empty.
            this.PeakAreas = sampleData.PeakAreas;
            // Set after the markers exist so OnIsAlignedChanged can relabel their maxima; if the
            // value stays false, no callback runs.
            this.IsAligned = sampleData.IsRfuPointValuesAligned;
            // From here on the SampleData holds a reference to this host until Detach removes the
            // handler.
            this.sampleData.PropertyChanged += new PropertyChangedEventHandler(this.SampleData_PropertyChanged);
        }

        #endregion


        /// <summary>
        /// Deatch this instance from Listeners and Provider.
        /// </summary>
        public void Detach()
        {
            // A new delegate with the same target and method compares equal to the one added in
            // the constructor, so this removes that handler.
            this.sampleData.PropertyChanged -= new PropertyChangedEventHandler(this.SampleData_PropertyChanged);
            // The current PeakAreas list is used because OnPeakAreasChanged moves the
            // CollectionChanged subscription to each newly assigned list.
            INotifyCollectionChanged peakAreasNotify = this.PeakAreas as INotifyCollectionChanged;
            if (peakAreasNotify != null)
            {
                peakAreasNotify.CollectionChanged -= new NotifyCollectionChangedEventHandler(this.Peaks_CollectionChanged);
            }
            // The map and the children are cleared together, keeping them in step for the label
            // and active-peak updates that look visuals up in the map.
            this.drawingVisualToPeakAreaMap.Clear();
            VisualChildren.Clear();
            SetElectropherogramCallback(null);
        }

        #region Visual Child Access

        /// <summary>
        /// Gets the <see cref="VisualCollection"/> that contains the <see cref="ElectropherogramPeakDrawingVisual"/>
        /// </summary>
        public VisualCollection VisualChildren
        {
            get { return this.peakVisuals; }
        }

        /// <summary>
        /// Gets the number of visual child elements within this element.
        /// </summary>
        /// <value></value>
        /// <returns>The number of visual child elements for this element.</returns>
        protected override int VisualChildrenCount
        {
            get { return this.peakVisuals.Count; }
        }

        /// <summary>
        /// Overrides <see cref="System.Windows.Media.Visual.GetVisualChild"/>, and returns a child at the specified index from a collection of child elements.
        /// </summary>
        /// <param name="index">The zero-based index of the requested child element in the collection.</param>
        /// <returns>The requested child element. This should not return null; if the provided index is out of range, an exception is thrown.</returns>
        protected override Visual GetVisualChild(int index)
        {
            // WPF asks only for indices below VisualChildrenCount; any other index is rejected
            // with WelreviaArgumentException instead of the collection's own exception.
            if (index < 0 || index >= this.peakVisuals.Count)
            {
                throw new WelreviaArgumentException();
            }

            return this.peakVisuals[index];
        }

        #endregion

        #region Dependency Properties Definitions

        /// <summary>
        /// Gets or sets the start brush.
        /// </summary>
        public Brush PeakStartBrush
        {
            get { return (Brush)GetValue(ElectropherogramPeakHost.PeakStartBrushProperty); }
            set { SetValue(ElectropherogramPeakHost.PeakStartBrushProperty, value); }
        }
        /// <summary>
        /// Static callback for PeakStartBrush; the same pattern of a static callback that calls an
        /// instance update is repeated for all six brushes.
        /// </summary>
        private static void OnPeakStartBrushChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            System.Diagnostics.Debug.Assert(sender is ElectropherogramPeakHost);

            ElectropherogramPeakHost host = sender as ElectropherogramPeakHost;
            if (host != null)
            {
                host.UpdatePeakStartBrushes();
            }
        }
        private void UpdatePeakStartBrushes()
        {
            System.Diagnostics.Debug.Assert(this.peakVisuals != null);
            // Only start markers of ordinary peaks take this brush; alignment peaks use
            // PeakAlignementStartBrush. New markers read the brush when created, so rebuilt and
            // patched visuals end up alike.
            foreach (ElectropherogramPeakDrawingVisual visual in this.peakVisuals)
            {
                if (visual.PeakType == ElectropherogramPeakType.Start)
                {
                    visual.PeakBrush = this.PeakStartBrush;
                }
            }
        }


        /// <summary>
        /// Gets or sets the maximum brush.
        /// </summary>
        public Brush PeakMaximumBrush
        {
            get { return (Brush)GetValue(ElectropherogramPeakHost.PeakMaximumBrushProperty); }
            set { SetValue(ElectropherogramPeakHost.PeakMaximumBrushProperty, value); }
        }
        private static void OnPeakMaximumBrushChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            System.Diagnostics.Debug.Assert(sender is ElectropherogramPeakHost);

            ElectropherogramPeakHost host = sender as ElectropherogramPeakHost;
            if (host != null)
            {
                host.UpdatePeakMaximumBrushes();
            }
        }
        private void UpdatePeakMaximumBrushes()
        {
            System.Diagnostics.Debug.Assert(this.peakVisuals != null);
            // Re-brushes ordinary maximum markers in place; alignment maxima keep
            // PeakAlignementBrush.
            foreach (ElectropherogramPeakDrawingVisual visual in this.peakVisuals)
            {
                if (visual.PeakType == ElectropherogramPeakType.Maximum)
                {
                    visual.PeakBrush = this.PeakMaximumBrush;
                }
            }
        }

        /// <summary>
        /// Gets or sets the end brush.
        /// </summary>
        public Brush PeakEndBrush
        {
            get { return (Brush)GetValue(ElectropherogramPeakHost.PeakEndBrushProperty); }
            set { SetValue(ElectropherogramPeakHost.PeakEndBrushProperty, value); }
        }
        private static void OnPeakEndBrushChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            System.Diagnostics.Debug.Assert(sender is ElectropherogramPeakHost);

            ElectropherogramPeakHost host = sender as ElectropherogramPeakHost;
            if (host != null)
            {
                host.UpdatePeakEndBrushes();
            }
        }
        private void UpdatePeakEndBrushes()
        {
            System.Diagnostics.Debug.Assert(this.peakVisuals != null);
            // Re-brushes end markers of ordinary peaks; alignment ends follow
            // PeakAlignementEndBrush.
            foreach (ElectropherogramPeakDrawingVisual visual in this.peakVisuals)
            {
                if (visual.PeakType == ElectropherogramPeakType.End)
                {
                    visual.PeakBrush = this.PeakEndBrush;
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the alignement brush.
        /// </summary>
        public Brush PeakAlignementBrush
        {
            get { return (Brush)GetValue(ElectropherogramPeakHost.PeakAlignementBrushProperty); }
            set { SetValue(ElectropherogramPeakHost.PeakAlignementBrushProperty, value); }
        }
        private static void OnPeakAlignementBrushChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            System.Diagnostics.Debug.Assert(sender is ElectropherogramPeakHost);

            ElectropherogramPeakHost host = sender as ElectropherogramPeakHost;
            if (host != null)
            {
                host.UpdatePeakAlignementBrushes();
            }
        }
        private void UpdatePeakAlignementBrushes()
        {
            System.Diagnostics.Debug.Assert(this.peakVisuals != null);
            // Targets maximum markers of peaks flagged IsAlignmentMarker, which
            // CreateDrawingVisualMaximumPeak builds with type AlignementMaximum.
            foreach (ElectropherogramPeakDrawingVisual visual in this.peakVisuals)
            {
                if (visual.PeakType == ElectropherogramPeakType.AlignementMaximum)
                {
                    visual.PeakBrush = this.PeakAlignementBrush;
                }
            }
        }

        /// <summary>
        /// Gets or sets the alignement start brush.
        /// </summary>
        public Brush PeakAlignementStartBrush
        {
            get { return (Brush)GetValue(ElectropherogramPeakHost.PeakAlignementStartBrushProperty); }
            set { SetValue(ElectropherogramPeakHost.PeakAlignementStartBrushProperty, value); }
        }
        private static void OnPeakAlignementStartBrushChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            System.Diagnostics.Debug.Assert(sender is ElectropherogramPeakHost);

            ElectropherogramPeakHost host = sender as ElectropherogramPeakHost;
            if (host != null)
            {
                host.UpdatePeakAlignementStartBrushes();
            }
        }
        private void UpdatePeakAlignementStartBrushes()
        {
            System.Diagnostics.Debug.Assert(this.peakVisuals != null);
            // Targets start markers of alignment peaks only.
            foreach (ElectropherogramPeakDrawingVisual visual in this.peakVisuals)
            {
                if (visual.PeakType == ElectropherogramPeakType.AlignementStart)
                {
                    visual.PeakBrush = this.PeakAlignementStartBrush;
                }
            }
        }

        /// <summary>
        /// Gets or sets the alignement end brush.
        /// </summary>
        public Brush PeakAlignementEndBrush
        {
            get { return (Brush)GetValue(ElectropherogramPeakHost.PeakAlignementEndBrushProperty); }
            set { SetValue(ElectropherogramPeakHost.PeakAlignementEndBrushProperty, value); }
        }
        private static void OnPeakAlignementEndBrushChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            System.Diagnostics.Debug.Assert(sender is ElectropherogramPeakHost);

            ElectropherogramPeakHost host = sender as ElectropherogramPeakHost;
            if (host != null)
            {
                host.UpdatePeakAlignementEndBrushes();
            }
        }
        private void UpdatePeakAlignementEndBrushes()
        {
            System.Diagnostics.Debug.Assert(this.peakVisuals != null);
            // Targets end markers of alignment peaks only.
            foreach (ElectropherogramPeakDrawingVisual visual in this.peakVisuals)
            {
                if (visual.PeakType == ElectropherogramPeakType.AlignementEnd)
                {
                    visual.PeakBrush = this.PeakAlignementEndBrush;
                }
            }
        }

        /// <summary>
        /// The setter is protected; outside code changes the peaks through SampleData, whose
        /// PeakAreas notification reassigns this property in SampleData_PropertyChanged.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "JD: For performance reasons it should be possible to set the peak areas at once.")]
        public IList<PeakArea> PeakAreas
        {
            get { return (IList<PeakArea>)GetValue(ElectropherogramPeakHost.PeakAreasProperty); }
            protected set { SetValue(ElectropherogramPeakHost.PeakAreasProperty, value); }
        }
        /// <summary>
        /// Moves the CollectionChanged subscription from the old list to the new one and then
        /// rebuilds every marker; WPF calls it only when the stored reference actually changes.
        /// </summary>
        private static void OnPeakAreasChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramPeakHost host = sender as ElectropherogramPeakHost;
            if (host != null)
            {
                // Both values are cast to the non-generic IList, so a list is subscribed only when
                // it also implements IList and INotifyCollectionChanged, as
                // ObservableCollection<PeakArea> does.
                IList oldList = args.OldValue as IList;
                if (oldList != null && oldList is INotifyCollectionChanged)
                {
                    INotifyCollectionChanged notifyCollection = (INotifyCollectionChanged)oldList;
                    notifyCollection.CollectionChanged -= new NotifyCollectionChangedEventHandler(host.Peaks_CollectionChanged);
                }

                IList newList = args.NewValue as IList;
                if (newList != null && newList is INotifyCollectionChanged)
                {
                    INotifyCollectionChanged notifyCollection = (INotifyCollectionChanged)newList;
                    notifyCollection.CollectionChanged += new NotifyCollectionChangedEventHandler(host.Peaks_CollectionChanged);
                }
                // The rebuild also runs for a null list, which simply removes all markers.
                host.CreatePeakDrawingVisuals();
            }
        }


        /// <summary>
        /// Gets or sets the peak label type.
        /// </summary>
        public ElectropherogramPeakLabelType PeakLabelType
        {
            get { return (ElectropherogramPeakLabelType)GetValue(PeakLabelTypeProperty); }
            set { SetValue(PeakLabelTypeProperty, value); }
        }
        /// <summary>
        /// A new label type rewrites only maximum labels, because start and end markers are never
        /// given a label here.
        /// </summary>
        private static void OnPeakLabelTypeChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            System.Diagnostics.Debug.Assert(sender is ElectropherogramPeakHost);

            ElectropherogramPeakHost host = sender as ElectropherogramPeakHost;
            if (host != null)
            {
                host.UpdateMaximumPeakLabels();
            }
        }

        ///<summary>
        /// Sets the peak labels based on the available peak information and the property set for the assay.
        ///</summary>
        private void UpdateMaximumPeakLabels()
        {
            System.Diagnostics.Debug.Assert(this.peakVisuals != null);
            PeakArea peak;
            foreach (ElectropherogramPeakDrawingVisual visual in this.peakVisuals)
            {
                if (visual.PeakType == ElectropherogramPeakType.Maximum ||
                    visual.PeakType == ElectropherogramPeakType.AlignementMaximum)
                {
                    // The lookup cannot miss because CreatePeakDrawingVisuals adds every child
                    // visual to the map in the same step; a missing key would throw
                    // KeyNotFoundException.
                    peak = this.drawingVisualToPeakAreaMap[visual];
                    // Passing true makes CreatePeakLabel return null while labels are hidden, so a
                    // label type change never shows hidden labels.
                    visual.PeakLabel = CreatePeakLabel(peak, true);
                }
            }
        }

        /// <summary>
        /// Selects the Time label format: when set, the format with a designator is used and the
        /// minutes unit is left out.
        /// </summary>
        public bool IsAligned
        {
            get { return (bool)GetValue(ElectropherogramPeakHost.IsAlignedProperty); }
            set { SetValue(ElectropherogramPeakHost.IsAlignedProperty, value); }
        }
        private static void OnIsAlignedChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramPeakHost host = sender as ElectropherogramPeakHost;
            if (host != null)
            {
                host.UpdateMaximumPeakLabels();
            }
        }

        public bool IsPeakLablesVisible
        {
            get { return (bool)GetValue(ElectropherogramPeakHost.IsPeakLablesVisibleProperty); }
            set { SetValue(ElectropherogramPeakHost.IsPeakLablesVisibleProperty, value); }
        }
        /// <summary>
        /// Reapplies visibility to the maximum markers, the only ones that carry a label.
        /// </summary>
        private static void OnIsPeakLablesVisibleChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            System.Diagnostics.Debug.Assert(sender is ElectropherogramPeakHost);

            ElectropherogramPeakHost host = sender as ElectropherogramPeakHost;
            if (host != null)
            {
                host.UpdatePeakLabelVisibility();
            }
        }

        private void UpdatePeakLabelVisibility()
        {
            System.Diagnostics.Debug.Assert(this.peakVisuals != null);
            PeakArea peak;
            foreach (ElectropherogramPeakDrawingVisual visual in this.peakVisuals)
            {
                if (visual.PeakType == ElectropherogramPeakType.Maximum ||
                    visual.PeakType == ElectropherogramPeakType.AlignementMaximum)
                {
                    // Hiding sets the label to null; showing rebuilds it from the mapped peak
                    // using the current PeakLabelType and IsAligned.
                    if (IsPeakLablesVisible)
                    {
                        peak = this.drawingVisualToPeakAreaMap[visual];
                        visual.PeakLabel = CreatePeakLabel(peak, true);
                    }
                    else
                    {
                        visual.PeakLabel = null;
                    }
                }
            }
        }


        /// <summary>
        /// Gets or sets the data to view transform.
        /// </summary>
        public System.Windows.Media.Transform DataToViewTransform
        {
            get { return (Transform)GetValue(ElectropherogramPeakHost.DataToViewTransformProperty); }
            set { SetValue(ElectropherogramPeakHost.DataToViewTransformProperty, value); }
        }
        private static void OnDataToViewTransformChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            System.Diagnostics.Debug.Assert(sender is ElectropherogramPeakHost);

            ElectropherogramPeakHost host = sender as ElectropherogramPeakHost;
            if (host != null)
            {
                host.UpdateDataToViewTransformOnChilds();
            }
        }
        /// <summary>
        /// Pushes the new transform to every marker and recomputes label collisions in the same
        /// pass. Maximum labels are checked greedily in collection order: each keep-out area is
        /// compared with all earlier ones and then added to the list. The first of two overlapping
        /// labels therefore stays clear and the later one is flagged. For example, areas A, then B
        /// overlapping A, then C apart from both, give the flags false, true, false.
        /// </summary>
        private void UpdateDataToViewTransformOnChilds()
        {
            IList<Rect> visualCollisions = new List<Rect>();
            Rect keepOutArea;

            System.Diagnostics.Debug.Assert(this.peakVisuals != null);
            foreach (ElectropherogramPeakDrawingVisual visual in this.peakVisuals)
            {
                visual.DataToViewTransform = DataToViewTransform;
                if (visual.PeakType == ElectropherogramPeakType.Maximum || 
                    visual.PeakType == ElectropherogramPeakType.AlignementMaximum)
                {
                    keepOutArea = visual.GetVisualKeepOutAreaForLabels();
                    if (HasCollision(keepOutArea, visualCollisions))
                    {
                        visual.HasVisualCollision = true;
                    }
                    else
                    {
                        visual.HasVisualCollision = false;
                    }
                    // A flagged area is still added, so it keeps blocking later labels too.
                    visualCollisions.Add(keepOutArea);
                }
            }
        }

        /// <summary>
        /// Returns true on the first rectangle that intersects checkRect; an empty list gives
        /// false, so the first maximum label checked is never flagged.
        /// </summary>
        private bool HasCollision(Rect checkRect, System.Collections.Generic.IList<Rect> collisionList)
        {
            foreach (Rect currentRect in collisionList)
            {
                if (checkRect.IntersectsWith(currentRect))
                {
                    //overlap detected
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns a data rectangle in X and Y coordinates that enclose all contained rectangles.
        /// Is used to get Visual Y extends in data coordinates and finally for auto scaleing.
        /// </summary>
        public System.Windows.Rect DataRect
        {
            get
            {
                // Starts from Rect.Empty, which the first Union replaces with that marker's
                // rectangle; later unions grow the region to enclose all markers.
                Rect region = Rect.Empty;
                Rect dataRect;
                foreach (ElectropherogramPeakDrawingVisual visual in this.peakVisuals)
                {
                    dataRect = visual.DataRect;
                    region.Union(dataRect);
                }
                // Only a non-empty collection is stretched. The stretch keeps X, Y and Width and
                // multiplies Height, moving Bottom (Y + Height) outward: Y 0, Height 500 and
                // LabelSafetyTop 1.2 give Height 600 and Bottom 600.
                if (this.peakVisuals.Count > 0)
                {
                    region = new Rect(region.X, region.Y, region.Width, region.Height * this.LabelSafetyTop);
                }
                return region;
            }
        }
        /// <summary>
        /// Makes sure a top safety area for peak marker is always free.
        /// </summary>
        public double LabelSafetyTop
        {
            get { return (double)GetValue(ElectropherogramPeakHost.LabelSafetyTopProperty); }
            set { SetValue(ElectropherogramPeakHost.LabelSafetyTopProperty, value); }
        }

        /// <summary>
        /// Kept in step with SampleData.ActivePeakId in both directions; null means that no peak is
        /// active.
        /// </summary>
        public PeakArea ActivePeak
        {
            get { return (PeakArea)GetValue(ActivePeakProperty); }
            set { SetValue(ActivePeakProperty, value); }
        }
        private static void OnActivePeakChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramPeakHost host = sender as ElectropherogramPeakHost;
            if (host != null)
            {
                host.UpdateActivePeak();
            }
        }
        private void UpdateActivePeak()
        {
            // The id -1 is written when no peak is active, and the peak's Id otherwise. If
            // SampleData then raises an ActivePeakId notification, SampleData_PropertyChanged
            // assigns ActivePeak again; an equal value fires no further callback, so the round
            // trip stops there.
            if (ActivePeak == null)
            {
                this.sampleData.ActivePeakId = -1;
            }
            else
            {
                this.sampleData.ActivePeakId = ActivePeak.Id;
            }
            PeakArea peak;
            // All three markers of the active peak map to the same PeakArea, so its start, maximum
            // and end are all marked active, and every other marker is cleared.
            foreach (ElectropherogramPeakDrawingVisual visual in this.drawingVisualToPeakAreaMap.Keys)
            {
                peak = this.drawingVisualToPeakAreaMap[visual];
                if (peak == ActivePeak)
                {
                    visual.IsActivePeak = true;
                }
                else
                {
                    visual.IsActivePeak = false;
                }
            }
        }

        #endregion

        /// <summary>
        /// Stores the primitive that supplies TextTypeface to newly built markers; Detach passes
        /// null here.
        /// </summary>
        protected void SetElectropherogramCallback(IElectropherogramPrimitive newElectropherogram)
        {
            this.electropherogramPrimitve = newElectropherogram;
        }

        /// <summary>
        /// Mirrors three SampleData properties onto dependency properties. Each assignment runs the
        /// matching callback, so a PeakAreas change rebuilds the markers and an
        /// IsRfuPointValuesAligned change relabels the maxima; other property names are ignored.
        /// </summary>
        private void SampleData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            SampleData sampleData = (SampleData)sender;

            if (e.PropertyName == "ActivePeakId")
            {
                // Turns the new id back into a PeakArea and assigns it, which updates the active
                // flags on the markers through UpdateActivePeak.
                ActivePeak = sampleData.GetPeakAreaByPeakId(sampleData.ActivePeakId);
            }
            if (e.PropertyName == "PeakAreas")
            {
                PeakAreas = this.sampleData.PeakAreas;
            }
            if (e.PropertyName == "IsRfuPointValuesAligned")
            {
                IsAligned = this.sampleData.IsRfuPointValuesAligned;
            }
        }

        private void Peaks_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any change to the observed list, whatever its action, rebuilds every marker instead
            // of patching the affected ones.
            CreatePeakDrawingVisuals();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // Nothing is drawn here; the markers render themselves as child visuals.
            base.OnRender(drawingContext);
        }

        #region Internal Functions

        /// <summary>
        /// Makes the peak of the first hovered marker found the ActivePeak, or clears ActivePeak
        /// when no marker is hovered; hasActivePeak stops any later hovered marker from replacing
        /// the first. Runs when a mouse button is released.
        /// </summary>
        private void SetMouseOverPeakActive()
        {
            bool hasActivePeak = false;
            PeakArea tmpPeak;
            foreach (ElectropherogramPeakDrawingVisual visual in this.drawingVisualToPeakAreaMap.Keys)
            {
                if (visual.IsMouseOver && !hasActivePeak)
                {
                    tmpPeak = this.drawingVisualToPeakAreaMap[visual];
                    this.ActivePeak = tmpPeak;
                    hasActivePeak = true;
                }
            }
            if (!hasActivePeak)
            {
                //no peak has been detected.
                this.ActivePeak = null;
            }
        }

        /// <summary>
        /// Creates the <see cref="ElectropherogramPeakDrawingVisual"/> markers for all <see cref="PeakAreas"/>.
        /// </summary>
        internal void CreatePeakDrawingVisuals()
        {
            // Each rebuild starts empty. Two peaks yield six children in the order start, maximum,
            // end, start, maximum, end, and the collision pass in
            // UpdateDataToViewTransformOnChilds walks them in this order.
            this.drawingVisualToPeakAreaMap.Clear();
            VisualChildren.Clear();
            if (this.PeakAreas != null)
            {
                ElectropherogramPeakDrawingVisual visual;
                foreach (PeakArea peak in this.PeakAreas)
                {
                    visual = CreateDrawingVisualStartPeak(peak);
                    if (visual != null)
                    {
                        // Each marker is a fresh object, so Add never meets a duplicate key; the
                        // map and the children are filled together so that every child has a map
                        // entry.
                        this.drawingVisualToPeakAreaMap.Add(visual, peak);
                        VisualChildren.Add(visual);
                    }

                    visual = CreateDrawingVisualMaximumPeak(peak);
                    if (visual != null)
                    {
                        this.drawingVisualToPeakAreaMap.Add(visual, peak);
                        VisualChildren.Add(visual);
                    } 
                    visual = CreateDrawingVisualEndPeak(peak);
                    if (visual != null)
                    {
                        this.drawingVisualToPeakAreaMap.Add(visual, peak);
                        VisualChildren.Add(visual);
                    } 
                }
            }
        }

        private ElectropherogramPeakDrawingVisual CreateDrawingVisualStartPeak(PeakArea peakArea)
        {
            ElectropherogramPeakDrawingVisual visual;
            // Alignment peaks get the alignment start type and brush, which is the type
            // UpdatePeakAlignementStartBrushes looks for later.
            if (peakArea.IsAlignmentMarker)
            {
                visual = new ElectropherogramPeakDrawingVisual(ElectropherogramPeakType.AlignementStart);
                visual.TextTypeface = this.electropherogramPrimitve.TextTypeface;
                visual.PeakBrush = PeakAlignementStartBrush;
            }
            else
            {
                visual = new ElectropherogramPeakDrawingVisual(ElectropherogramPeakType.Start);
                visual.TextTypeface = this.electropherogramPrimitve.TextTypeface;
                visual.PeakBrush = PeakStartBrush;
            }
            
            // The marker sits at (Start, StartRfuValue) in data values; the current
            // DataToViewTransform is handed over right away, so the marker does not wait for the
            // next transform change.
            Point peakPoint = new Point(peakArea.Start, peakArea.StartRfuValue);
            visual.PeakPoint = peakPoint;

            visual.DataToViewTransform = DataToViewTransform;
            return visual;
        }

        /// <summary>
        /// Builds the only labelled marker of a peak. It places the marker at (Maximum,
        /// MaximumRfuValue), sets the label text and DrawPeakLabel, and marks it active when its
        /// peak is the current ActivePeak, so a rebuild keeps the highlight.
        /// </summary>
        private ElectropherogramPeakDrawingVisual CreateDrawingVisualMaximumPeak(PeakArea peakArea)
        {
            ElectropherogramPeakDrawingVisual visual = null;
            if (peakArea.IsAlignmentMarker)
            {
                visual = new ElectropherogramPeakDrawingVisual(ElectropherogramPeakType.AlignementMaximum);
                visual.TextTypeface = this.electropherogramPrimitve.TextTypeface;
                visual.PeakBrush = PeakAlignementBrush;
            }
            else
            {
                visual = new ElectropherogramPeakDrawingVisual(ElectropherogramPeakType.Maximum);
                visual.TextTypeface = this.electropherogramPrimitve.TextTypeface;
                visual.PeakBrush = PeakMaximumBrush;
            }

            Point peakPoint = new Point(peakArea.Maximum, peakArea.MaximumRfuValue);
            visual.PeakPoint = peakPoint;

            visual.DataToViewTransform = DataToViewTransform;

            // The label is null while labels are hidden; UpdatePeakLabelVisibility fills it in
            // once they are shown.
            string label = CreatePeakLabel(peakArea, true);
            visual.PeakLabel = label;

            visual.DrawPeakLabel = true;
            if (peakArea == this.ActivePeak)
            {
                visual.IsActivePeak = true;
            }
            // The collision pass runs over the markers already in peakVisuals; the marker built
            // here is added by the caller after this method returns, so it takes part in collision
            // checks from the next pass on.
            UpdateDataToViewTransformOnChilds();

            return visual;
        }

        private ElectropherogramPeakDrawingVisual CreateDrawingVisualEndPeak(PeakArea peakArea)
        {
            ElectropherogramPeakDrawingVisual visual;
            if (peakArea.IsAlignmentMarker)
            {
                visual = new ElectropherogramPeakDrawingVisual(ElectropherogramPeakType.AlignementEnd);
                visual.TextTypeface = this.electropherogramPrimitve.TextTypeface;
                visual.PeakBrush = PeakAlignementEndBrush;
            }
            else
            {
                visual = new ElectropherogramPeakDrawingVisual(ElectropherogramPeakType.End);
                visual.TextTypeface = this.electropherogramPrimitve.TextTypeface;
                visual.PeakBrush = PeakEndBrush;
            }
            
            // The end marker sits at (End, EndRfuValue) and, like the start marker, carries no
            // label.
            Point peakPoint = new Point(peakArea.End, peakArea.EndRfuValue);
            visual.PeakPoint = peakPoint;

            visual.DataToViewTransform = DataToViewTransform;
            return visual;
        }

        /// <summary>
        /// Builds the maximum label text from PeakLabelType. Basepairs and Nucleotide both print
        /// BasePairSize with their unit; for example, 150 with Basepairs gives the number, a space
        /// and the bp unit text. A size of 0 yields the not-applicable text. Time prints Maximum
        /// with the standard decimal places and is also not applicable when Maximum is 0.
        /// </summary>
        private string CreatePeakLabel(PeakArea peakArea, bool doNotCreateIfInvisible)
        {
            string label;

            // Every caller here passes true, so hidden labels come back as null.
            if (doNotCreateIfInvisible && !IsPeakLablesVisible)
            {
                return null;
            }

            if (PeakLabelType == ElectropherogramPeakLabelType.Basepairs)
            {
                if (peakArea.BasePairSize == 0)
                {
                    label = Welrevia.Controls.Resources.Labels.Peak_NotApplicable;
                }
                else
                {
                    label = StringFormatter.Format(
                        "{0} {1}", //Don't change! Format for basepairs.
                        peakArea.BasePairSize,
                        Welrevia.Controls.Resources.Labels.Electropherogram_UnitBP);
                }
            }
            else if (PeakLabelType == ElectropherogramPeakLabelType.Nucleotide)
            {
                if (peakArea.BasePairSize == 0)
                {
                    label = Welrevia.Controls.Resources.Labels.Peak_NotApplicable;
                }
                else
                {
                    label = StringFormatter.Format(
                        "{0} {1}", //Don't change! Format for nucleotides.
                        peakArea.BasePairSize,
                        Welrevia.Controls.Resources.Labels.Electropherogram_UnitNT);
                }
            }
            else
            {
                if (PeakLabelType == ElectropherogramPeakLabelType.Time)
                {
                    if (peakArea.Maximum == 0)
                    {
                        label = Welrevia.Controls.Resources.Labels.Peak_NotApplicable;
                    }
                    else
                    {
                        // Aligned data uses the format with a designator and a single argument;
                        // unaligned data uses the other format and passes the minutes unit as a
                        // second argument.
                        if (IsAligned)
                        {
                            label = StringFormatter.Format(
                                Welrevia.Controls.Resources.Labels.Electropherogram_RfuValueLabelWithDesignator, //Don't change! Format for peak label.
                                StringFormatter.FormatDoubleWithStandardDecimalPlaces(peakArea.Maximum));
                        }
                        else
                        {
                            label = StringFormatter.Format(
                                Welrevia.Controls.Resources.Labels.Electropherogram_RfuValueLabel, //Don't change! Format for peak label.
                                StringFormatter.FormatDoubleWithStandardDecimalPlaces(peakArea.Maximum),
                                Welrevia.Controls.Resources.Labels.Electropherogram_UnitMinutes
                                );
                        }
                    }
                }
                else
                {
                    // Any label type other than Basepairs, Nucleotide or Time ends here with an
                    // exception.
                    throw new WelreviaException(Welrevia.Controls.Resources.Messages.Exception_EnumValueNotExpected);
                }
            }
            return label;
        }

        #endregion

        #region Mouse Event Handler

        /// <summary>
        /// Leaving the host clears the hover on every marker, because no further move events arrive
        /// to clear it.
        /// </summary>
        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            foreach (ElectropherogramPeakDrawingVisual visual in this.drawingVisualToPeakAreaMap.Keys)
            {
                visual.IsMouseOver = false;
            }
        }
        /// <summary>
        /// Hit tests every marker against the pointer position in host coordinates. hasMouseover is
        /// shared by reference, so the first marker that passes claims the hover and later hits are
        /// reset.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point mousePosition = e.GetPosition(this);
            bool hasMouseover = false;
            foreach (ElectropherogramPeakDrawingVisual visual in this.drawingVisualToPeakAreaMap.Keys)
            {
                PeakHitTest(ref mousePosition, ref hasMouseover, visual);
            }
        }

        /// <summary>
        /// A marker becomes hovered only when WPF's hit test finds it at the point, the point also
        /// lies inside its HitTestArea bounds, and no earlier marker in this move has claimed the
        /// hover. A marker that the hit test misses, or that is reached after the hover was
        /// claimed, is set to not hovered.
        /// </summary>
        private static void PeakHitTest(ref Point mousePosition, ref bool hasMouseover, ElectropherogramPeakDrawingVisual peak)
        {
            HitTestResult result = VisualTreeHelper.HitTest(peak, mousePosition);
            if (result != null && !hasMouseover)
            {
                if (!peak.HitTestArea.Bounds.Contains(mousePosition))
                {
                    //mouse is outside the hit test area
                    return;
                }

                peak.IsMouseOver = true;
                hasMouseover = true;
            }
            else
            {
                peak.IsMouseOver = false;
            }
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Releasing the right button turns the hovered marker's peak into the ActivePeak.
        /// </summary>
        protected override void OnMouseRightButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseRightButtonUp(e);
            SetMouseOverPeakActive();
        }

        /// <summary>
        /// Releasing the left button does the same, so either button selects a peak.
        /// </summary>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            SetMouseOverPeakActive();
        }
        #endregion
    }
}

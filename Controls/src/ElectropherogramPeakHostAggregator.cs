using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;

namespace Welrevia.Controls
{
    /// <summary>
    /// Host that creates PeakHosts from peak data within a set of samples
    /// 
    /// Peaks are added and removed based on the color selection of the samples
    /// 
    /// This host is common to all Electropheograms and is not rawdata specific
    /// Therefore, it lives in this assembly (Welrevia.Controls)
    /// </summary>
    public class ElectropherogramPeakHostAggregator : FrameworkElement
    {
        #region members
        /// <summary>
        /// A list of peakhosts that maintain the lifetime of hosts contained within the visualcollection
        /// </summary>
        ObservableCollection<ElectropherogramPeakHost> m_peakHosts;

        // callback to get information about the electropherogram
        IElectropherogramPrimitive m_peakHostManager;


        // visual collection that contains the controls being displayed.
        System.Windows.Media.VisualCollection visuals;
        

        // mapping of samples to handle
        Dictionary<SampleData, ElectropherogramPeakHost> sampleToPeakHostMap;
        #endregion

        #region Constructors and Destructors
        /// <summary>
        /// c'tor
        /// </summary>
        public ElectropherogramPeakHostAggregator(IElectropherogramPrimitive electropherogramPrimitive)
            : base()
        {
            // Every field is created here, so later members never see a null collection. The
            // callback is the one field that can become null again, through Detach.
            SetElectropherogramCallback(electropherogramPrimitive);            
            sampleToPeakHostMap = new Dictionary<SampleData, ElectropherogramPeakHost>();            
            // Passing this makes the aggregator the visual parent of every host added. WPF reaches
            // those hosts only through VisualChildrenCount and GetVisualChild below.
            visuals = new VisualCollection(this);                        
            m_peakHosts = new ObservableCollection<ElectropherogramPeakHost>();                              
        }

        /// <summary>
        /// Detach
        /// </summary>
        public void Detach()
        {
            // Need to tell the PeakHostlists to also Detach; otherwise, yet another GC Master
            // Strong Reference Link to the PeakHost Views will be maintained!
            foreach (ElectropherogramPeakHost curPeakHost in PeakHostList)
            {
                // Hosts stay in PeakHostList and in the visual collection after this. Only their
                // own links are released.
                curPeakHost.Detach();
            }
            
            // After this the callback is null. A new one must be set before InitializeFromSamples
            // is given any sample, since that calls into the callback.
            SetElectropherogramCallback(null);
        }
        #endregion

        #region Visual Collection Management
        /// <summary>
        /// Gets the VisualChildren.
        /// </summary>
        public System.Windows.Media.VisualCollection VisualChildren
        {
            get
            {
                return visuals;
            }
        }

        /// <summary>
        /// Gets the number of PeakDrawingVisuals in the VisualChild / VisualCollection
        /// </summary>
        protected override int VisualChildrenCount
        {
            get
            {
                // These two overrides must agree with visuals. WPF asks for the count, then calls
                // GetVisualChild for each index from 0 to count minus one.
                return visuals.Count;
            }
        }

        /// <summary>
        /// Gets the visual child based on an index in the visual collection
        /// </summary>
        protected override System.Windows.Media.Visual GetVisualChild(int index)
        {
            // An index out of range, which after a clear means any index, is reported with the
            // project exception rather than the collection's own.
            if (index < 0 || index >= visuals.Count)
                throw new Welrevia.Utility.Exceptions.WelreviaArgumentException();
            else
                return visuals[index];
        }
        #endregion

        #region Properties used to describe the list of peakhosts being managed
        /// <summary>
        /// Gets the list of PeakHosts maintained by the aggregator.
        /// This allows the aggregator to keep them alive so that they do not have to be re-created when the sample
        /// selection changes.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<ElectropherogramPeakHost> PeakHostList
        {
            get
            {
                return m_peakHosts;
            }
        }
        #endregion

        #region Transformation
        /// <summary>
        /// Gets or sets the Transformation Visual.
        /// </summary>
        public System.Windows.Media.Transform DataToViewTransform
        {
            get { return (Transform)GetValue(DataToViewTransformProperty); }
            set { SetValue(DataToViewTransformProperty, value); }
        }

        // Using a DependencyProperty as the backing store for DataToViewTransform.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty DataToViewTransformProperty =
            DependencyProperty.Register("DataToViewTransform",
                                        typeof(Transform),
                                        typeof(ElectropherogramPeakHostAggregator),
                                        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, OnDataToViewTransformChanged));

        /// <summary>
        /// Called when [data to view transform changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnDataToViewTransformChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramPeakHostAggregator peakHost = sender as ElectropherogramPeakHostAggregator;
            if (peakHost != null)
                peakHost.UpdateTransform();
        }

        /// <summary>
        /// Updates the transform on all the peak draw visuals within the visualCollection
        /// </summary>
        protected void UpdateTransform()
        {
            // This walks the visual collection, not PeakHostList, and casts each child. That holds
            // because this class adds only peak hosts to visuals, in AddSample. A visual of
            // another type added through the public VisualChildren would throw
            // InvalidCastException here.
            foreach (ElectropherogramPeakHost drawVisual in VisualChildren)
                drawVisual.DataToViewTransform = this.DataToViewTransform;
        }
        #endregion

        #region DataRect
        /// <summary>
        /// Gets the data Rect from the peak host list
        /// </summary>
        public Rect DataRect
        {
            get
            {
                // An empty list gives Rect.Empty, whose width and height are negative infinity.
                // Callers should test IsEmpty before using its size.
                if (PeakHostList == null || PeakHostList.Count == 0)
                    return Rect.Empty;

                Rect retRect = Rect.Empty;
                foreach(ElectropherogramPeakHost curPeakHost in PeakHostList)
                {
                    // Rect is a struct, and Union changes the local copy in place. A union with
                    // Empty yields the other rect, so the first host seeds the result. Hosts at
                    // (0,0,10,5) and (5,2,10,10) give (0,0,15,12).
                    retRect.Union(curPeakHost.DataRect);
                }
                return retRect;
            }
        }
        #endregion

        #region Peak Label Dependency Properties
        /// <summary>
        /// Gets or sets a value indicating whether the peak labels are visible.
        /// </summary>
        public bool IsPeakLablesVisible
        {
            // Defaults to true. Its metadata has no AffectsRender, so a change does not re-render
            // the aggregator. The value is only pushed to the hosts.
            get { return (bool)GetValue(IsPeakLablesVisibleProperty); }
            set { SetValue(IsPeakLablesVisibleProperty, value); }
        }

        // Using a DependencyProperty as the backing store for IsPeakLablesVisible.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty IsPeakLablesVisibleProperty =
            DependencyProperty.Register("IsPeakLablesVisible",
                                        typeof(bool),
                                        typeof(ElectropherogramPeakHostAggregator),
                                        new PropertyMetadata(true, OnIsPeakLablesVisibleChanged));

        /// <summary>
        /// Called when [is peak lables visible changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnIsPeakLablesVisibleChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramPeakHostAggregator peakHost = sender as ElectropherogramPeakHostAggregator;
            if (peakHost != null)
                peakHost.UpdateShowPeaksLabelsOnChilds();
        }

        /// <summary>
        /// Updates the peak label visibility on all the peak hosts
        /// </summary>
        private void UpdateShowPeaksLabelsOnChilds()
        {
            // Changes reach existing hosts here, while hosts created later copy the value in
            // CreatePeakHostFromSample. Every shared property needs both places kept in step.
            foreach (ElectropherogramPeakHost peakHost in PeakHostList)
                peakHost.IsPeakLablesVisible = this.IsPeakLablesVisible;
        }

        /// <summary>
        /// Gets or sets the type of the peak labels.
        /// </summary>
        public ElectropherogramPeakLabelType PeakLabelType
        {
            get { return (ElectropherogramPeakLabelType)GetValue(PeakLabelTypeProperty); }
            set { SetValue(PeakLabelTypeProperty, value); }
        }

        // Using a DependencyProperty as the backing store for PeakLabelType.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty PeakLabelTypeProperty =
            DependencyProperty.Register("PeakLabelType",
                                        typeof(ElectropherogramPeakLabelType),
                                        typeof(ElectropherogramPeakHostAggregator),
                                        new PropertyMetadata(ElectropherogramPrimitive.PeakLabelTypeDefault, OnPeakLabelTypeChanged));

        /// <summary>
        /// Called when [peak label type changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnPeakLabelTypeChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramPeakHostAggregator peakHost = sender as ElectropherogramPeakHostAggregator;
            if (peakHost != null)
                peakHost.UpdatePeakLabelTypeOnChilds();
        }

        /// <summary>
        /// Updates the peak label type on all the peak hosts
        /// </summary>
        private void UpdatePeakLabelTypeOnChilds()
        {
            foreach (ElectropherogramPeakHost peakHost in PeakHostList)
                peakHost.PeakLabelType = this.PeakLabelType;
        }
        #endregion

        #region Peak Color Properties
        /// <summary>
        /// Gets or sets the peak start brush
        /// </summary>
        public Brush PeakStartBrush
        {
            // All six brush properties default to the shared, frozen Brushes.Black and carry
            // AffectsRender. Each change is also pushed to every host.
            get { return (Brush)GetValue(PeakStartBrushProperty); }
            set { SetValue(PeakStartBrushProperty, value); }
        }

        // Using a DependencyProperty as the backing store for PeakStartBrush.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty PeakStartBrushProperty =
            DependencyProperty.Register("PeakStartBrush",
                                        typeof(Brush),
                                        typeof(ElectropherogramPeakHostAggregator),
                                        new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender, OnPeakStartBrushChanged));

        /// <summary>
        /// Called when [peak start brush changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnPeakStartBrushChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramPeakHostAggregator peakHost = sender as ElectropherogramPeakHostAggregator;
            if (peakHost != null)
                peakHost.UpdatePeakStartBrushes();
        }

        /// <summary>
        /// Updates the peak start brush on all the peak hosts
        /// </summary>
        private void UpdatePeakStartBrushes()
        {
            foreach (ElectropherogramPeakHost peakHost in PeakHostList)
                peakHost.PeakStartBrush = this.PeakStartBrush;
        }

        /// <summary>
        /// Gets or sets the peak maximum brush
        /// </summary>
        public Brush PeakMaximumBrush
        {
            get { return (Brush)GetValue(PeakMaximumBrushProperty); }
            set { SetValue(PeakMaximumBrushProperty, value); }
        }

        // Using a DependencyProperty as the backing store for PeakMaximumBrush.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty PeakMaximumBrushProperty =
            DependencyProperty.Register("PeakMaximumBrush",
                                        typeof(Brush),
                                        typeof(ElectropherogramPeakHostAggregator),
                                        new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender, OnPeakMaximumBrushChanged));

        /// <summary>
        /// Called when [peak maximum brush changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnPeakMaximumBrushChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramPeakHostAggregator peakHost = sender as ElectropherogramPeakHostAggregator;
            if (peakHost != null)
                peakHost.UpdatePeakMaximumBrushes();
        }

        /// <summary>
        /// Updates the peak maximum brush on all the peak hosts
        /// </summary>
        private void UpdatePeakMaximumBrushes()
        {
            foreach (ElectropherogramPeakHost peakHost in PeakHostList)
                peakHost.PeakMaximumBrush = this.PeakMaximumBrush;
        }

        /// <summary>
        /// Gets or sets the peak end brush
        /// </summary>
        public Brush PeakEndBrush
        {
            get { return (Brush)GetValue(PeakEndBrushProperty); }
            set { SetValue(PeakEndBrushProperty, value); }
        }

        // Using a DependencyProperty as the backing store for PeakEndBrush.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty PeakEndBrushProperty =
            DependencyProperty.Register("PeakEndBrush",
                                        typeof(Brush),
                                        typeof(ElectropherogramPeakHostAggregator),
                                        new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender, OnPeakEndBrushChanged));

        /// <summary>
        /// Called when [peak end brush changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnPeakEndBrushChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramPeakHostAggregator peakHost = sender as ElectropherogramPeakHostAggregator;
            if (peakHost != null)
                peakHost.UpdatePeakEndBrushes();
        }

        /// <summary>
        /// Updates the peak end brush on all the peak hosts
        /// </summary>
        private void UpdatePeakEndBrushes()
        {
            foreach (ElectropherogramPeakHost peakHost in PeakHostList)
                peakHost.PeakEndBrush = this.PeakEndBrush;
        }

        /// <summary>
        /// Gets or sets the peak alignement brush
        /// </summary>
        public Brush PeakAlignementBrush
        {
            get { return (Brush)GetValue(PeakAlignementBrushProperty); }
            set { SetValue(PeakAlignementBrushProperty, value); }
        }

        // Using a DependencyProperty as the backing store for PeakAlignementBrush.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty PeakAlignementBrushProperty =
            DependencyProperty.Register("PeakAlignementBrush",
                                        typeof(Brush),
                                        typeof(ElectropherogramPeakHostAggregator),
                                        new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender, OnPeakAlignementBrushChanged));

        /// <summary>
        /// Called when [peak alignement brush changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnPeakAlignementBrushChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramPeakHostAggregator peakHost = sender as ElectropherogramPeakHostAggregator;
            if (peakHost != null)
                peakHost.UpdatePeakAlignementBrushes();
        }

        /// <summary>
        /// Updates the peak alignement brush on all the peak hosts
        /// </summary>
        private void UpdatePeakAlignementBrushes()
        {
            foreach (ElectropherogramPeakHost peakHost in PeakHostList)
                peakHost.PeakAlignementBrush = this.PeakAlignementBrush;
        }

        /// <summary>
        /// Gets or sets the peak aingment start brush
        /// </summary>
        public Brush PeakAlignementStartBrush
        {
            get { return (Brush)GetValue(PeakAlignementStartBrushProperty); }
            set { SetValue(PeakAlignementStartBrushProperty, value); }
        }

        // Using a DependencyProperty as the backing store for PeakAlignementStartBrush.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty PeakAlignementStartBrushProperty =
            DependencyProperty.Register("PeakAlignementStartBrush",
                                        typeof(Brush),
                                        typeof(ElectropherogramPeakHostAggregator),
                                        new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender, OnPeakAlignementStartBrushChanged));

        /// <summary>
        /// Called when [peak alignement start brush changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnPeakAlignementStartBrushChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramPeakHostAggregator peakHost = sender as ElectropherogramPeakHostAggregator;
            if (peakHost != null)
                peakHost.UpdatePeakAlignementStartBrushes();
        }

        /// <summary>
        /// Updates the peak alignement start brush on all the peak hosts
        /// </summary>
        private void UpdatePeakAlignementStartBrushes()
        {
            foreach (ElectropherogramPeakHost peakHost in PeakHostList)
                peakHost.PeakAlignementStartBrush = this.PeakAlignementStartBrush;
        }

        /// <summary>
        /// Gets or sets the peak alignement end brush
        /// </summary>
        public Brush PeakAlignementEndBrush
        {
            get { return (Brush)GetValue(PeakAlignementEndBrushProperty); }
            set { SetValue(PeakAlignementEndBrushProperty, value); }
        }

        // Using a DependencyProperty as the backing store for PeakAlignementEndBrush.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty PeakAlignementEndBrushProperty =
            DependencyProperty.Register("PeakAlignementEndBrush",
                                        typeof(Brush),
                                        typeof(ElectropherogramPeakHostAggregator),
                                        new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender, OnPeakAlignementEndBrushChanged));

        /// <summary>
        /// Called when [peak alignement end brush changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnPeakAlignementEndBrushChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramPeakHostAggregator peakHost = sender as ElectropherogramPeakHostAggregator;
            if (peakHost != null)
                peakHost.UpdatePeakAlignementEndBrushes();
        }

        /// <summary>
        /// Updates the peak alignement end brush on all the peak hosts
        /// </summary>
        private void UpdatePeakAlignementEndBrushes()
        {
            foreach (ElectropherogramPeakHost peakHost in PeakHostList)
                peakHost.PeakAlignementEndBrush = this.PeakAlignementEndBrush;
        }
        #endregion

        #region Sample / PeakHost manipulation
        /// <summary>
        /// Initializes the peakhosts from the sample which are tagged for foreground the moment
        /// the sample selection changes (or others)
        /// </summary>
        /// <param name="sampleDataList"></param>
        internal void InitializeFromSamples(IEnumerable sampleDataList)
        {
            // Clearing first lets this run on every selection change. Without it, a sample seen
            // before would throw on the duplicate key in AddSample.
            ClearPeakHosts();

            // A null list leaves the aggregator empty.
            if(sampleDataList != null)
            {
                // Each element is cast to SampleData. An element of any other type throws
                // InvalidCastException.
                foreach(SampleData curSample in sampleDataList)
                {
                    // Only samples the callback reports as foreground get a host.
                    if(m_peakHostManager.IsForegroundSample(curSample) == true)
                        AddSample(curSample);
                }
            }
        }

        /// <summary>
        /// Adds a sample to the peak host control
        /// </summary>
        /// <param name="newSampleData"></param>
        internal void AddSample(SampleData newSampleData)
        {                                                           
            // peak visuals are directly backed by a collection of draw visuals
            ElectropherogramPeakHost newPeakHost = CreatePeakHostFromSample(newSampleData);            
            // The map is filled first because Dictionary.Add throws ArgumentException for a sample
            // already present, and ArgumentNullException for null. Either throw happens before the
            // list and visuals change, so the three collections stay in step.
            sampleToPeakHostMap.Add(newSampleData, newPeakHost);                        
            PeakHostList.Add(newPeakHost);
            // Adding makes this aggregator the host's visual parent. A host that already has a
            // visual parent throws InvalidOperationException.
            VisualChildren.Add(newPeakHost);
        }

        /// <summary>
        /// Removes the sample from the control
        /// </summary>
        /// <param name="oldSampleData"></param>
        internal bool RemoveSample(SampleData oldSampleData)
        {
            // An unknown sample returns false and changes nothing. Callers may therefore remove a
            // sample that never got a host.
            if (sampleToPeakHostMap.ContainsKey(oldSampleData) == false)
                return false;

            ElectropherogramPeakHost curPeakHost = sampleToPeakHostMap[oldSampleData];
            // Removal reverses the steps of AddSample and detaches the host last, once nothing
            // here refers to it.
            VisualChildren.Remove(curPeakHost);
            PeakHostList.Remove(curPeakHost);
            sampleToPeakHostMap.Remove(oldSampleData);
            curPeakHost.Detach();
            return true;
        }

        /// <summary>
        /// Creates the peak host from sample.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        /// <returns></returns>
        private ElectropherogramPeakHost CreatePeakHostFromSample(SampleData newValue)
        {            
            // A new host does not take these values from the aggregator by itself, so each is
            // copied after construction. A property added to the aggregator needs a line here and
            // a change callback above. Without them, new hosts keep their own default until the
            // next change. The host is also handed the callback in effect now.
            ElectropherogramPeakHost retVal = new ElectropherogramPeakHost(m_peakHostManager, newValue);
            // Must Assign Dependency Values
            retVal.PeakStartBrush = this.PeakStartBrush;
            retVal.PeakMaximumBrush = this.PeakMaximumBrush;
            retVal.PeakEndBrush = this.PeakEndBrush;
            retVal.PeakAlignementBrush = this.PeakAlignementBrush;
            retVal.PeakAlignementStartBrush = this.PeakAlignementStartBrush;
            retVal.PeakAlignementEndBrush = this.PeakAlignementEndBrush;
            retVal.DataToViewTransform = this.DataToViewTransform;
            retVal.PeakLabelType = this.PeakLabelType;
            retVal.IsPeakLablesVisible = this.IsPeakLablesVisible;

            // voila, return it
            return retVal;            
        }

        /// <summary>
        /// Clears the peak hosts.
        /// </summary>
        internal void ClearPeakHosts()
        {
            // Preferred: Performance optimization to clear all
            VisualChildren.Clear();

            // need to clear the parent relationship of the peak hosts for binding to work again down the road
            foreach (ElectropherogramPeakHost p in PeakHostList)
                p.Detach();

            // misc clear
            PeakHostList.Clear();            
            // Afterwards all three collections are empty. Calling this when they already are
            // changes nothing.
            sampleToPeakHostMap.Clear();
        }
        #endregion

        /// <summary>
        /// Sets the call back object which provides query information about an electropherogram
        /// </summary>
        protected void SetElectropherogramCallback(IElectropherogramPrimitive newElectropherogram)
        {
            // Null is accepted, and Detach passes it. This does not reach hosts already created,
            // which were given the earlier value at construction.
            m_peakHostManager = newElectropherogram;
        }
    }
}

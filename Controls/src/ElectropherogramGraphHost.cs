namespace Welrevia.Controls
{
    /// <summary>
    /// Connects the composite drawing visual for the electropherogram with WPF rendering system.
    /// This class mantains a visual collection to connect a collection of individual drawing
    /// visuals that can be displayed drawn on the composite drawing visual.
    /// </summary>
        public class ElectropherogramGraphHost : System.Windows.FrameworkElement
    {
        #region Private Fields

        private System.Collections.ObjectModel.ObservableCollection<ElectropherogramGraphDrawingVisual> rfuGraphs;
        private global::Welrevia.Controls.IElectropherogramPrimitive electropherogram;
        private global::System.Windows.Media.VisualCollection visualChildren;
        private global::System.Collections.Generic.Dictionary<Welrevia.Controls.SampleData, global::Welrevia.Controls.ElectropherogramRfuGraphDrawingVisual> rfuGraphMap;

        #endregion
        #region called by derived Class

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectropherogramGraphHost"/> class.
        /// </summary>
        /// <param name="electropheorgramPrimitve">The electropheorgram primitive.</param>
        public ElectropherogramGraphHost(global::Welrevia.Controls.IElectropherogramPrimitive electropheorgramPrimitve)
        {
            SetElectropherogramCallback(electropheorgramPrimitve);
            
            rfuGraphMap = new global::System.Collections.Generic.Dictionary<global::Welrevia.Controls.SampleData, global::Welrevia.Controls.ElectropherogramRfuGraphDrawingVisual>();
            visualChildren = new global::System.Windows.Media.VisualCollection(this);
		    this.IsHitTestVisible = false;
		    rfuGraphs = new global::System.Collections.ObjectModel.ObservableCollection<global::Welrevia.Controls.ElectropherogramGraphDrawingVisual>();
        }

        /// <summary>
        /// Detaches from original electropherogram.
        /// </summary>
        public void Detach()
        {
            SetElectropherogramCallback(null);

            // Detach all RFU rendering objects, so that they stop referencing
            // the original underlying RFU-data
            foreach (global::Welrevia.Controls.ElectropherogramGraphDrawingVisual rfuRender in RfuGraphs)
            {
                rfuRender.Detach();
            }
        }

        /// <summary>
        /// Gets the children.
        /// </summary>
        public global::System.Windows.Media.VisualCollection VisualChildren
        {
            get { return visualChildren; }
        }

        /// <summary>
        /// Gets the number of children of the visual collection.
        /// </summary>
        protected override int VisualChildrenCount
        {
            get { return visualChildren.Count; }
        }

        /// <summary>
        /// Gets the child at the specified index.
        /// </summary>
        protected override global::System.Windows.Media.Visual GetVisualChild(int index)
        {
            if (index < 0 || index >= visualChildren.Count)
                throw new global::Welrevia.Utility.Exceptions.WelreviaArgumentException();

            return visualChildren[index];
        }

        #endregion
        #region Data --> View Transform

        private System.Collections.ObjectModel.ObservableCollection<ElectropherogramGraphDrawingVisual> RfuGraphs
        {
            get { return rfuGraphs; }
        }

        // Using a DependencyProperty as the backing store for DataToViewTransform.
        // This enables animation, styling, binding, etc...
        public static readonly global::System.Windows.DependencyProperty DataToViewTransformProperty =
            global::System.Windows.DependencyProperty.Register("DataToViewTransform", typeof(System.Windows.Media.Transform), typeof(global::Welrevia.Controls.ElectropherogramGraphHost), new global::System.Windows.FrameworkPropertyMetadata( null, global::System.Windows.FrameworkPropertyMetadataOptions.AffectsRender, new global::System.Windows.PropertyChangedCallback(OnDataToViewTransformChanged) ) );
        
        /// <summary>
        /// Gets or sets the transformation that translates from the electropherogram data coordinate system
        /// to the graph view coordinate system.
        /// </summary>
        public System.Windows.Media.Transform DataToViewTransform
        {
            get 
            { 
                return (System.Windows.Media.Transform)GetValue(DataToViewTransformProperty); 
            }
            set
            {
                //  Called when a client want to externally change the coordinate system.
                SetValue(DataToViewTransformProperty, value);
            }
        }

        private static void OnDataToViewTransformChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramGraphHost host = sender as ElectropherogramGraphHost;

            if (host != null)
            {
                // Called when SetValue(DataToViewTransformProperty, ...) is invoked. 
                // Here we have the opportunity to update the coordinate system for all 
                // our children, that is notify them that we are initalized and ready
                // to do real drawing, or that the transform set by a client.

                host.UpdateTransform();
            }
        }

        protected void UpdateTransform()
        {
            // Notify our children to adapt to the new coordinate system.
            foreach (ElectropherogramGraphDrawingVisual child in VisualChildren)
            {
                child.DataToViewTransform = DataToViewTransform;
            }
        }

        #endregion

        #region Graph Initialization

        /// <summary>
        /// Gets the data rect.
        /// </summary>
        public global::System.Windows.Rect DataRect
        {
            get
            {
                global::System.Windows.Rect visualBoundingBox = System.Windows.Rect.Empty;

                foreach (ElectropherogramGraphDrawingVisual rfuGraphVisual in RfuGraphs)
                {
                    if (rfuGraphVisual.DataRect != System.Windows.Rect.Empty)
                    {
                        visualBoundingBox.Union(rfuGraphVisual.DataRect);
                    }
                }
                return visualBoundingBox;
            }
        }

        #endregion

        #region Dynamic Graph Support

        /// <summary>
        /// Initializes the graph from a collection of sample data.
        /// </summary>
        /// <param name="sampleDataList">The sample data list.</param>
        internal void InitializeFromSamples(System.Collections.IEnumerable sampleDataList)
        {
            ClearGraphs();
            if (sampleDataList != null)
            {
                foreach (global::Welrevia.Controls.SampleData newData in sampleDataList)
                {
                    AddSample(newData);
                }
            }
        }

        internal void AddSample(global::Welrevia.Controls.SampleData newSampleData)
        {
            global::Welrevia.Controls.ElectropherogramRfuGraphDrawingVisual newGraph = CreateGraphFromSample(newSampleData);
            rfuGraphMap.Add(newSampleData, newGraph);
            RfuGraphs.Add(newGraph);
            VisualChildren.Add(newGraph);
        }

        internal void RemoveSample(global::Welrevia.Controls.SampleData oldSampleData)
        {
            global::Welrevia.Controls.ElectropherogramRfuGraphDrawingVisual oldGraph = rfuGraphMap[oldSampleData];
            VisualChildren.Remove(oldGraph);
            RfuGraphs.Remove(oldGraph);
            rfuGraphMap.Remove(oldSampleData);
            oldGraph.Detach();
        }

        private global::Welrevia.Controls.ElectropherogramRfuGraphDrawingVisual CreateGraphFromSample(global::Welrevia.Controls.SampleData newValue)
        {
            global::Welrevia.Controls.ElectropherogramRfuGraphDrawingVisual newGraph;
            newGraph = new global::Welrevia.Controls.ElectropherogramRfuGraphDrawingVisual(newValue, electropherogram);
            if (this.electropherogram.IsSuperpositionElectropherogram && null != newValue.SuperpositionColor)
            {
                newGraph.LineBrush = newValue.SuperpositionColor;
            }
            else
            {
                newGraph.LineBrush = electropherogram.LineBrush;
            }
            newGraph.DataToViewTransform = DataToViewTransform;
            return newGraph;
        }

        /// <summary>
        /// Clears the graphs.
        /// </summary>
        internal void ClearGraphs()
        {
            VisualChildren.Clear();
            foreach (global::Welrevia.Controls.ElectropherogramGraphDrawingVisual graph in RfuGraphs)
            {
                graph.Detach();
            }
            RfuGraphs.Clear();
            rfuGraphMap.Clear();
        }
        #endregion

        #region Active Graph
        /// <summary>
        /// Sets the sample active in the graph.
        /// </summary>
        /// <param name="sampleData">The sample data.</param>
        /// <returns>the visual sample graph just set active; null if the graph had been inactive before</returns>
        public global::Welrevia.Controls.ElectropherogramRfuGraphDrawingVisual SetSampleActive(global::Welrevia.Controls.SampleData sampleData)
        {
            global::Welrevia.Controls.ElectropherogramRfuGraphDrawingVisual activeGraph = null;
            if (null != sampleData && rfuGraphMap.ContainsKey(sampleData))
            {
                activeGraph = rfuGraphMap[sampleData];
            }
            if (SetRfuGraphActive(activeGraph))
            {
                return activeGraph;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Sets a given visual RFU graph as active one.
        /// </summary>
        /// <param name="activeRfuGraph">The active RFU graph.</param>
        /// <returns>true, if active graph changed</returns>
        protected bool SetRfuGraphActive(global::Welrevia.Controls.ElectropherogramRfuGraphDrawingVisual activeRfuGraph)
        {
            bool currActiveChanged = false;
            if (null == activeRfuGraph)
            {
                foreach (global::Welrevia.Controls.ElectropherogramRfuGraphDrawingVisual rfuGraph in RfuGraphs)
                {
                    if (rfuGraph.IsActive)
                    {
                        rfuGraph.IsActive = false;
                        currActiveChanged = true;
                    }
                }
            }
            else
            {
                foreach (global::Welrevia.Controls.ElectropherogramRfuGraphDrawingVisual rfuGraph in RfuGraphs)
                {
                    if (rfuGraph == activeRfuGraph)
                    {
                        if (!rfuGraph.IsActive)
                        {
                            rfuGraph.IsActive = true;
                            currActiveChanged = true;
                        }
                    }
                    else
                    {
                        if (rfuGraph.IsActive)
                        {
                            rfuGraph.IsActive = false;
                            currActiveChanged = true;
                        }
                    }
                }
            }
            if (currActiveChanged)
            {
                ActiveRfuGraphToFront();
            }
            return currActiveChanged;
        }

        /// <summary>
        /// Actives the RFU to front.
        /// </summary>
        protected void ActiveRfuGraphToFront()
        {
            if (Welrevia.Controls.ElectropherogramPrimitive.DEBUG_RFU_LINE_COLORS)
            {
                return;
            }
            // move the visual element to the most front position
            for (int idx = (VisualChildren.Count - 2); idx >= 0; idx--)
            {
                global::Welrevia.Controls.ElectropherogramRfuGraphDrawingVisual graphVisual = VisualChildren[idx] as global::Welrevia.Controls.ElectropherogramRfuGraphDrawingVisual;
                if (null != graphVisual && graphVisual.IsActive)
                {
                    // if needed, change order to have front-most visual as last child of VisualChildren (courteousy by WPF)
                    global::Welrevia.Controls.ElectropherogramRfuGraphDrawingVisual collectionFrontMost = (global::Welrevia.Controls.ElectropherogramRfuGraphDrawingVisual)VisualChildren[VisualChildren.Count - 1];
                    VisualChildren.RemoveAt(idx);                           // GraphVisual moved down by 1 possition...
                    VisualChildren.RemoveAt(VisualChildren.Count - 1);      // collectionFrontMost moved up by 1 possition...
                    VisualChildren.Insert(idx, collectionFrontMost);        // so that collectionFrontMost has receives position idx
                    VisualChildren.Add(graphVisual);                        // and GraphVisual receives the last possition in VisualChildren
                    return;
                }
            }
        }

        #endregion
        #region Access and manipulate Electropherogram primitive

        protected void SetElectropherogramCallback(global::Welrevia.Controls.IElectropherogramPrimitive newElectropherogram)
        {
            this.electropherogram = newElectropherogram;
        }

        #endregion
    }
}

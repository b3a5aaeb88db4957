namespace Welrevia.Controls
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Media;
	using Welrevia.Utility.Exceptions;
	using Welrevia.Utility.Validation;

	/// <summary>
	/// Represents a ElectropherogramBaselineGraphHost...
	/// </summary>
	[LicenseProvider(typeof(Controls_License))]
	
	public class ElectropherogramBaselineGraphHost : FrameworkElement
	
	{
		#region Construction
		public ElectropherogramBaselineGraphHost(
			IElectropherogramPrimitive electropheorgramPrimitve
			)
			
		{
			if (!LicenseManager.UsageMode.Equals(LicenseUsageMode.Designtime))
			{
				Guard.ArgumentNotNull(electropheorgramPrimitve, "electropheorgramPrimitve");
			}

			SetElectropherogramCallback(electropheorgramPrimitve);

			this.visualChildren = new VisualCollection(this);
			//This line borrowed from BackgroundPorcessingGraph
			// update: Adding this line will make run markers not work (aka tool tips)
			this.IsHitTestVisible = false;
		}

		/// <summary>
		/// Called when tearing down the virtual control
		/// </summary>
		public void Detach()
		{
			// Clear strongly held references we do not want to prolong GC.
			SetElectropherogramCallback(null);
			ClearGraphs();
		}

		#endregion Construction

		#region Protected Properties & Methods

		public VisualCollection VisualChildren
		{
			get { return this.visualChildren; }
		}

		protected override int VisualChildrenCount
		{
			get { return this.visualChildren.Count; }
		}

		protected override Visual GetVisualChild(int index)
		{
			if (index < 0 || index >= this.visualChildren.Count)
			{
				throw new WelreviaArgumentException();
			}

			return this.visualChildren[index];
		}

		#endregion Protected Properties & Methods

        #region PE Hack Access
        private ElectropherogramBaselineGraphDrawingVisual ElectropherogramBaselineGraphDrawingVisual
        {
            get
            {
                return this.peGraphDrawingVisual;
            }
        }
        #endregion

        #region Public Properties & Methods

        public static readonly DependencyProperty DataToViewTransformProperty =
            DependencyProperty.Register(
                "DataToViewTransform",
                typeof(Transform),
                typeof(ElectropherogramBaselineGraphHost),
                new FrameworkPropertyMetadata(
                    null,
                    FrameworkPropertyMetadataOptions.AffectsRender,
                    OnDataToViewTransformChanged));

        public Transform DataToViewTransform
        {
            get { return (Transform)GetValue(DataToViewTransformProperty); }
            set { SetValue(DataToViewTransformProperty, value); }
        }

        private static void OnDataToViewTransformChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramBaselineGraphHost inst = sender as ElectropherogramBaselineGraphHost;
            if (inst != null)
            {
                inst.UpdateTransform();
            }
        }

        protected void UpdateTransform()
        {
            foreach (ElectropherogramBaselineGraphDrawingVisual graphDrawingVisual in this.VisualChildren)
            {
                graphDrawingVisual.DataToViewTransform = this.DataToViewTransform;
            }
        }

        public Rect DataRect
        {
            get
            {
                Rect rect = Rect.Empty;

                if (this.peGraphDrawingVisual != null)
                {
                    rect = this.peGraphDrawingVisual.DataRect;
                }

                return rect;
            }
        }

        #endregion Public Properties & Methods

        #region Methods

        /// <summary>
        /// Only used in Reloading a Gel Image
        /// </summary>
        /// <param name="sampleDataList"></param>
        internal void InitializeFromSamples(IEnumerable sampleDataList)
        {
            ClearGraphs();

            if (sampleDataList != null)
            {
                foreach (SampleData sampleData in sampleDataList)
                {
                    if (this.electropherogramPrimitive.IsForegroundSample(sampleData))
                    {
                        SetSample(sampleData);
                    }
                }
            }
        }

		/// <summary>
		/// Clear out any existing sample (creates a fresh graph).
		/// Install the supplied <paramref name="newSampleData"/> data as the new current sample.
		/// </summary>
		/// <param name="newSampleData"></param>
		internal void SetSample(
            SampleData newSampleData
            )
        {
            ElectropherogramBaselineGraphDrawingVisual newGraphDrawingVisual = CreateGraphFromSample(newSampleData);
            this.sampleData = newSampleData;

			if (this.peGraphDrawingVisual != null)
			{
				// e.g. previous sample not unloaded first.
				this.peGraphDrawingVisual.Detach();
			}

			this.peGraphDrawingVisual = newGraphDrawingVisual;
            this.VisualChildren.Add(this.peGraphDrawingVisual);
        }

		/// <summary>
		/// Remove the record of the requested sample (used to unbind a sample)
		/// together with the associated graph.
		/// 
		///It does only that if asked to do so for the one and only sample in here!!!
		/// </summary>
		/// <param name="oldSampleData"></param>
		internal bool RemoveSample(
            SampleData oldSampleData
            )
        {
            if (this.sampleData == oldSampleData)
            {
                this.VisualChildren.Remove(this.peGraphDrawingVisual);

                this.sampleData = null;

				if (this.peGraphDrawingVisual != null)
				{
					// e.g. previous sample was not properly removed
					// from other controls!!
					this.peGraphDrawingVisual.Detach();
					this.peGraphDrawingVisual = null;
				}

				return true;
            }

            return false;
        }

        /// <summary>
        /// Create a new sample reference bound to the supplied information.
        /// </summary>
        /// <param name="newSampleData"></param>
        /// <returns></returns>
        private ElectropherogramBaselineGraphDrawingVisual CreateGraphFromSample(
            SampleData newSampleData
            )
        {
             ElectropherogramBaselineGraphDrawingVisual newGraphDrawingVisual = new ElectropherogramBaselineGraphDrawingVisual(
                 newSampleData,
                 this.electropherogramPrimitive);
			 newGraphDrawingVisual.LineBrush = Brushes.Red;
			 newGraphDrawingVisual.DataToViewTransform = this.DataToViewTransform;
            return newGraphDrawingVisual;
        }

		/// <summary>
		/// Detach all graphs which refer to samples.
		/// </summary>
		internal void ClearGraphs()
		{
			this.VisualChildren.Clear();

			this.sampleData = null;

			if (this.peGraphDrawingVisual != null)
			{
				this.peGraphDrawingVisual.Detach();
				this.peGraphDrawingVisual = null;
			}
		}

		#endregion Methods

        #region Private Methods

		protected void SetElectropherogramCallback(IElectropherogramPrimitive newElectropherogram)
        {
            this.electropherogramPrimitive = newElectropherogram;
        }
		#endregion Private Methods

        #region Fields

        /// <summary>
        /// Hack as we can only handle one graph per Electropherogram Baseline Graph Host
        /// </summary>
        private ElectropherogramBaselineGraphDrawingVisual peGraphDrawingVisual = null;
        private IElectropherogramPrimitive electropherogramPrimitive;
        private VisualCollection visualChildren;
        private SampleData sampleData; // Really just a reference to peGraphDrawingVisual.SampleData
		#endregion Fields
	}
}

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Welrevia.Controls.Resources;
using Welrevia.Utility.BaseClasses;
using Welrevia.Utility.Exceptions;

namespace Welrevia.Controls
{
    /// <summary>
    /// Defines an abstract class for a specialized drawing visual that draws an electropherogram graph.
    /// </summary>
    [LicenseProvider(typeof(Controls_License))]
    public abstract class ElectropherogramGraphDrawingVisual : DrawingVisual
    {
        #region Private Fields
        /// <summary>
        /// Defines the default ElectropherogramGraphDrawingMode.
        /// </summary>
        internal static readonly ElectropherogramGraphDrawingMode DefaultGraphDrawingMode = ElectropherogramGraphDrawingMode.NormalTransformOptimizedViewport;

        /// <summary>
        /// Defines the Defaultlocator index.
        /// </summary>
        private const int DefaultIndexPosition = 0;

        #region Fields
        private ElectropherogramGraphDrawingMode graphDrawingMode;
        private IElectropherogramPrimitive electropherogram;
        private IList<Point> dataValues;
        private PointCollection transformedDataValues;
        private StreamGeometry graphGeometry;
        private Pen linePen;

        /// <summary>
        /// Specifies if the Line Tracking has been initialized for lineGeometryContext.
        /// </summary>
        private bool isLineTrackingInitialized;

        /// <summary>
        /// Caches the data rect.
        /// </summary>
        private Rect dataRect;

        /// <summary>
        /// Gets a value indicating whether dataRect is valid.
        /// </summary>
        private bool isDataRectValid;
        #endregion Fields
        #endregion Private Fields

        #region Dependency Properties
        /// <summary>
        /// Identifies the DataToViewTransform Dependency Property.
        /// </summary>
        public static readonly DependencyProperty DataToViewTransformProperty = DependencyProperty.Register(
            "DataToViewTransform",
            typeof(Transform),
            typeof(ElectropherogramGraphDrawingVisual),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, OnDataToViewTransformChanged));

        /// <summary>
        /// Identifies the LineBrush Dependency Property.
        /// </summary>
        public static readonly DependencyProperty LineBrushProperty = DependencyProperty.Register(
            "LineBrush",
            typeof(Brush),
            typeof(ElectropherogramGraphDrawingVisual),
            new PropertyMetadata(ElectropherogramPrimitive.LineBrushDefault, OnLineBrushChanged));

        /// <summary>
        /// Identifies the LineThickness Dependency Property.
        /// </summary>
        public static readonly DependencyProperty LineThicknessProperty = DependencyProperty.Register(
            "LineThickness",
            typeof(double),
            typeof(ElectropherogramGraphDrawingVisual),
            new PropertyMetadata(1.0, OnLineThicknessChanged));
        #endregion Dependency Properties

        #region Constructor(s)
        /// <summary>
        /// Initializes a new instance of the <see cref="ElectropherogramGraphDrawingVisual"/> class.
        /// </summary>
        /// <param name="electropherogramPrimitive">Contains the viewport, data-to-viewport transform and locator collection.</param>
        protected ElectropherogramGraphDrawingVisual(IElectropherogramPrimitive electropherogramPrimitive)
        {
            License license = LicenseManager.Validate(typeof(ElectropherogramGraphDrawingVisual), this);
            this.graphDrawingMode = DefaultGraphDrawingMode;
            this.linePen = new Pen(ElectropherogramPrimitive.LineBrushDefault, 1.0);
            this.SetCallback(electropherogramPrimitive);
        }
        #endregion Constructor(s)

        #region Public Events
        /// <summary>
        /// Occurs when a property's value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Public Methods
        /// <summary>
        /// Disposes the ElectropherogramGraphDrawingVisual.
        /// </summary>
        public virtual void Detach()
        {
            this.SetCallback(null);
        }
        #endregion Public Methods

        #region Public Properties
        /// <summary>
        /// Gets the electropherogram associated with this drawing object.
        /// </summary>
        /// <value>The electropherogram.</value>
        public IElectropherogramPrimitive Electropherogram
        {
            get
            {
                return this.electropherogram;
            }
        }
        #endregion Public Properties

        #region Public Properties
        /// <summary>
        /// Gets or sets the type of drawing approach used for the graphds.
        /// </summary>
        /// <value>The type of drawing approach.</value>
        public ElectropherogramGraphDrawingMode GraphDrawingMode
        {
            get
            {
                return this.graphDrawingMode;
            }

            set
            {
                if (this.graphDrawingMode != value)
                {
                    this.graphDrawingMode = value;
                    this.DrawGraph();
                }
            }
        }

        /// <summary>
        /// Gets or sets the transform that maps data values to view values.
        /// </summary>
        /// <value>The data to view transform.</value>
        public Transform DataToViewTransform
        {
            get
            {
                return (Transform)this.GetValue(DataToViewTransformProperty);
            }

            set
            {
                this.SetValue(DataToViewTransformProperty, value);
            }
        }
        #endregion Public Properties

        #region Public Methods
        /// <summary>
        /// Handles the dependency property changed event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="args">The arguments for the event.</param>
        protected static void OnDataToViewTransformChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramGraphDrawingVisual drawingElement = sender as ElectropherogramGraphDrawingVisual;
            if (drawingElement != null)
            {
                drawingElement.TransformUpdated();
            }
        }

        /// <summary>
        /// Gets and sets the data values plotted, in data space.
        /// </summary>
        /// <value>A <see cref="IList{T}"/> that contains a collection of data values, or <see langword="null"/> if there is no data.</value>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "For perfomnace reasons the setter is needed.")]
        protected IList<Point> DataValues
        {
            get
            {
                return this.dataValues;
            }

            set
            {
                if (this.dataValues != value)
                {
                    if (this.dataValues is INotifyCollectionChanged)
                    {
                        INotifyCollectionChanged oldDataValues = this.dataValues as INotifyCollectionChanged;
                        oldDataValues.CollectionChanged -= this.DataValuesObservable_CollectionChanged;
                    }

                    this.dataValues = value;

                    if (this.dataValues is INotifyCollectionChanged)
                    {
                        INotifyCollectionChanged newDataValues = this.dataValues as INotifyCollectionChanged;
                        newDataValues.CollectionChanged += this.DataValuesObservable_CollectionChanged;
                    }

                    this.InvalidateDataRect();
                    if (this.Electropherogram != null)
                    {
                        this.Electropherogram.UpdateDataViewportAutoScaleFromData();
                    }

                    this.DrawGraph();
                }
            }
        }

        /// <summary>
        /// Notifies the ElectropherogramGraphDrawingVisual that a collection changed.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">Event arguments</param>
        private void DataValuesObservable_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.InvalidateDataRect();
            if (this.Electropherogram != null)
            {
                this.Electropherogram.UpdateDataViewportAutoScaleFromData();
            }

            this.DrawGraph();
        }

        /// <summary>
        /// Gets or sets the transformed data values.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "JD: Setter necessary for performace improvement.")]
        protected PointCollection TransformedDataValues
        {
            get
            {
                return this.transformedDataValues;
            }
            set
            {
                this.transformedDataValues = value;
            }
        }

        /// <summary>
        /// Gets or sets the line brush.
        /// </summary>
        /// <value>The brush.</value>
        public Brush LineBrush
        {
            get
            {
                return (Brush)this.GetValue(LineBrushProperty);
            }

            set
            {
                this.SetValue(LineBrushProperty, value);
            }
        }

        /// <summary>
        /// Handles the dependency property changed event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="args">The args of the event.</param>
        private static void OnLineBrushChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramGraphDrawingVisual drawingElement = sender as ElectropherogramGraphDrawingVisual;
            if (drawingElement != null)
            {
                drawingElement.UpdateLinePen();
            }
        }

        /// <summary>
        /// Gets or sets LineThickness
        /// </summary>
        /// <value>The LineThickness.</value>
        public double LineThickness
        {
            get
            {
                return (double)this.GetValue(LineThicknessProperty);
            }

            set
            {
                this.SetValue(LineThicknessProperty, value);
            }
        }

        /// <summary>
        /// Handles the dependency property changed event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="args">The args of the event.</param>
        private static void OnLineThicknessChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramGraphDrawingVisual drawingElement = sender as ElectropherogramGraphDrawingVisual;
            if (drawingElement != null)
            {
                drawingElement.UpdateLinePen();
            }
        }

        /// <summary>
        /// Returns the Data rectangle.
        /// </summary>
        public virtual Rect DataRect
        {
            get
            {
                if (this.DataValues == null || this.DataValues.Count == 0)
                {
                    return Rect.Empty;
                }

                if (this.isDataRectValid)
                {
                    return this.dataRect;
                }

                double minX = double.MaxValue;
                double maxX = double.MinValue;
                double minY = double.MaxValue;
                double maxY = double.MinValue;

                foreach (Point point in this.DataValues)
                {
                    if (point.X > maxX)
                    {
                        maxX = point.X;
                    }

                    if (point.X < minX)
                    {
                        minX = point.X;
                    }

                    if (point.Y > maxY)
                    {
                        maxY = point.Y;
                    }

                    if (point.Y < minY)
                    {
                        minY = point.Y;
                    }
                }

                Rect newDataRect = new Rect(minX, minY, maxX - minX, maxY - minY);
                this.dataRect = newDataRect;
                this.isDataRectValid = true;
                return this.dataRect;
            }
        }

        /// <summary>
        /// Invalidates the data rect.
        /// </summary>
        private void InvalidateDataRect()
        {
            this.isDataRectValid = false;
        }

        /// <summary>
        /// Gets the graph geometry.
        /// </summary>
        /// <value>The graph geometry.</value>
        internal StreamGeometry GraphGeometry
        {
            get
            {
                return this.graphGeometry;
            }
        }

        /// <summary>
        /// Sets the electropherogram associated with this drawing object.
        /// </summary>
        /// <param name="newElectropherogram">Contains the viewport, transform, and locator collection.</param>
        private void SetCallback(IElectropherogramPrimitive newElectropherogram)
        {
            this.electropherogram = newElectropherogram;
        }

        /// <summary>
        /// Clears the drawing geometry.
        /// </summary>
        protected void ClearDrawing()
        {
            this.ClearGeometry();
            this.DrawGeometry();
        }

        /// <summary>
        /// Processes a transform property change.
        /// </summary>
        internal void TransformUpdated()
        {
            this.DrawGraph();
        }

        /// <summary>
        /// Draws the graph.
        /// </summary>
        internal void DrawGraph()
        {
            this.CreateGraphGeometryAndTransform();

            this.DrawGeometry();
        }

        /// <summary>
        /// Clears the geometry.
        /// </summary>
        protected void ClearGeometry()
        {
            if (this.graphGeometry != null && !this.graphGeometry.IsFrozen)
            {
                this.graphGeometry.Clear();
            }

            this.graphGeometry = new StreamGeometry();
        }

        /// <summary>
        /// Draws the geometry to the drawing context.
        /// </summary>
        protected void DrawGeometry()
        {
            DrawingContext dc = this.RenderOpen();
            dc.DrawGeometry(null, this.linePen, this.graphGeometry);
            dc.Close();
        }

        /// <summary>
        /// Creates the graph geometry at the full zoom level and sets the transform.
        /// </summary>
        protected void CreateGraphGeometryAndTransform()
        {
            this.ClearGeometry();
            using (StreamGeometryContext geometryContext = this.graphGeometry.Open())
            {
                if (this.Electropherogram != null && this.Electropherogram.Viewport != null)
                {
                    if (this.GraphDrawingMode == ElectropherogramGraphDrawingMode.NormalTransform || this.GraphDrawingMode == ElectropherogramGraphDrawingMode.NormalTransformOptimizedViewport)
                    {
                        this.CreateGraphGeometryAndTransform(geometryContext, this.Electropherogram.Viewport);
                    }
                    else if (this.GraphDrawingMode == ElectropherogramGraphDrawingMode.PointTransform || this.GraphDrawingMode == ElectropherogramGraphDrawingMode.PointTransformAndDataReduction)
                    {
                        this.CreateGraphGeometryAndTransformWithPointTransform(geometryContext, this.Electropherogram.Viewport);
                    }
                    else
                    {
                        throw new WelreviaException(Messages.Exception_EnumValueNotExpected);
                    }
                }
            }

            if (this.graphGeometry != null)
            {
                this.graphGeometry.Freeze();
            }
        }

        /// <summary>
        /// Creates the graph geometry and sets the transform.
        /// </summary>
        /// <param name="graphGeometryContext">StreamGeometryContext to create the geometry of the graph in.</param>
        /// <param name="drawViewport">Viewport used to determine what would be visible in the view.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "drawViewport", Justification = "JDOE: drawViewport added for optimization purposes.")]
        protected void CreateGraphGeometryAndTransform(StreamGeometryContext graphGeometryContext, ViewportBoundary drawViewport)
        {
            if (this.DataValues == null || this.DataValues.Count == 0)
            {
                return;
            }

            if (this.DataToViewTransform == null)
            {
                return;
            }

            if (this.GraphDrawingMode == ElectropherogramGraphDrawingMode.NormalTransform)
            {
                CreateGraphGeometryFromPointCollection(graphGeometryContext, this.DataValues);
            }
            else if (this.GraphDrawingMode == ElectropherogramGraphDrawingMode.NormalTransformOptimizedViewport)
            {
                this.isLineTrackingInitialized = false;
                Point previousPoint;
                Point currentPoint;
                for (int locator = DefaultIndexPosition; locator < this.DataValues.Count - 1; locator++)
                {
                    previousPoint = this.DataValues[locator];
                    currentPoint = this.DataValues[locator + 1];
                    if (this.IsLineInViewport(previousPoint, currentPoint, drawViewport))
                    {
                        this.DrawLine(graphGeometryContext, previousPoint, currentPoint);
                    }
                    else
                    {
                        this.isLineTrackingInitialized = false;
                    }
                }

                this.isLineTrackingInitialized = false;
            }
            else
            {
                throw new WelreviaException(Messages.Exception_EnumValueNotExpected);
            }

            this.graphGeometry.Transform = this.DataToViewTransform;
        }

        /// <summary>
        /// Calculates if the line on the electropherogram is in the displayable graph.
        /// </summary>
        /// <param name="previousPoint">Contains the previous data point.</param>
        /// <param name="currentPoint">Contains the current data point.</param>
        /// <param name="viewport">Contains the boundaries of the electropherogram.</param>
        /// <returns>Determine whether the line is in the view.</returns>
        private bool IsLineInViewport(Point previousPoint, Point currentPoint, ViewportBoundary viewport)
        {
            if (previousPoint.X < viewport.StartX && currentPoint.X < viewport.StartX)
            {
                return false;
            }

            if (previousPoint.X > viewport.EndX && currentPoint.X > viewport.EndX)
            {
                return false;
            }

            if (previousPoint.Y < viewport.StartY && currentPoint.Y < viewport.StartY)
            {
                return false;
            }

            if (previousPoint.Y > viewport.EndY && currentPoint.Y > viewport.EndY)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Draws a line in context.
        /// </summary>
        /// <param name="graphGeometryContext">Contains the graph geometry.</param>
        /// <param name="previousPoint">Contains the previous point being drawn in the view.</param>
        /// <param name="currentPoint">Contains the current point being drawn in the view.</param>
        private void DrawLine(StreamGeometryContext graphGeometryContext, Point previousPoint, Point currentPoint)
        {
            if (this.isLineTrackingInitialized)
            {
                graphGeometryContext.LineTo(currentPoint, true, false);
                return;
            }

            graphGeometryContext.BeginFigure(
                previousPoint,
                false,  // filled
                false);

            graphGeometryContext.LineTo(
            currentPoint,
            true, //  stroke,
            false);  // smooth join

            this.isLineTrackingInitialized = true;
        }

        /// <summary>
        /// Graphes the geometry from point collection.
        /// </summary>
        /// <param name="graphGeometryContext">the StreamGeometryContext</param>
        /// <param name="pointCollection">The point collection.</param>
        private static void CreateGraphGeometryFromPointCollection(StreamGeometryContext graphGeometryContext, IEnumerable<Point> pointCollection)
        {
            if (pointCollection.Count() > 0)
            {
                graphGeometryContext.BeginFigure(
                    pointCollection.First(),
                    false,  // filled
                    false);

                IEnumerable<Point> restOfPoints = pointCollection.Skip(1);
                foreach (Point point in restOfPoints)
                {
                    graphGeometryContext.LineTo(
                    point,
                    true, //  stroke,
                    false);  // smooth join
                }
            }
        }

        /// <summary>
        /// Creates the graph geometry and sets the transform with point transform mode.
        /// </summary>
        /// <param name="graphGeometryContext">StreamGeometryContext to create the geometry of the graph in.</param>
        /// <param name="drawViewport">Viewport used to determine what would be visible in the view.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "drawViewport", Justification = "JDOE: drawViewport added for optimization purposes.")]
        protected void CreateGraphGeometryAndTransformWithPointTransform(StreamGeometryContext graphGeometryContext, ViewportBoundary drawViewport)
        {
            if (this.DataValues == null || this.DataValues.Count == 0)
            {
                return;
            }

            if (this.DataToViewTransform == null)
            {
                return;
            }

            if (this.GraphDrawingMode == ElectropherogramGraphDrawingMode.PointTransform)
            {
                IEnumerable<Point> dataValuesAfterFirstPoint = this.DataValues.Skip(1);

                graphGeometryContext.BeginFigure(
                    this.DataToViewTransform.Transform(this.DataValues[0]),
                    false,  // filled
                    false);

                foreach (Point locator in dataValuesAfterFirstPoint)
                {
                    graphGeometryContext.LineTo(
                    this.DataToViewTransform.Transform(locator),
                    true, //  stroke,
                    false);  // smooth join
                }
            }
            else if (this.GraphDrawingMode == ElectropherogramGraphDrawingMode.PointTransformAndDataReduction)
            {
                this.ResetTransformedDataValues();
                if (this.TransformedDataValues == null)
                {
                    PointCollection newTransformedDataValues = new PointCollection(this.DataValues.Count);
                    Point lastPoint = new Point(double.MinValue, double.MinValue);
                    long reducedPoints = 0;
                    foreach (Point dataPoint in this.DataValues)
                    {
                        Point transformPoint = this.DataToViewTransform.Transform(dataPoint);
                        if (!this.IsRoundedEqual(transformPoint, lastPoint))
                        {
                            newTransformedDataValues.Add(transformPoint);
                        }
                        else
                        {
                            reducedPoints++;
                        }

                        lastPoint = transformPoint;
                    }

                    newTransformedDataValues.Freeze();
                    this.TransformedDataValues = newTransformedDataValues;
                }

                if (this.TransformedDataValues != null && this.TransformedDataValues.Count > 0)
                {
                    graphGeometryContext.BeginFigure(
                    this.TransformedDataValues[0],
                    false,  // filled
                    false);

                    graphGeometryContext.PolyLineTo(this.TransformedDataValues, true /*stroke*/, true /*smooth join*/);
                }
                else
                {
                    //// If this.TransformedDataValues is null or empty no reason to draw anything.
                    return;
                }
            }
            else
            {
                throw new WelreviaException(Messages.Exception_EnumValueNotExpected);
            }
        }

        /// <summary>
        /// Calculates if two points are rounded to be the same.
        /// </summary>
        /// <param name="pointOne">the first Point</param>
        /// <param name="pointTwo">the second Point</param>
        /// <returns>True if the two points are rounded to the same point.</returns>
        private bool IsRoundedEqual(Point pointOne, Point pointTwo)
        {
            if (pointOne == pointTwo)
            {
                return true;
            }

            double roundedPointOneX = Math.Round(pointOne.X, 0);
            double roundedPointOneY = Math.Round(pointOne.Y, 0);
            double roundedPointTwoX = Math.Round(pointTwo.X, 0);
            double roundedPointTwoY = Math.Round(pointTwo.Y, 0);

            if (roundedPointOneX == roundedPointTwoX && roundedPointOneY == roundedPointTwoY)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reset the transformed data values.
        /// </summary>
        protected void ResetTransformedDataValues()
        {
            this.transformedDataValues = null;
        }

        /// <summary>
        /// Call this when some aspect of the pen changes.
        /// </summary>
        protected virtual void UpdateLinePen()
        {
            this.linePen = new Pen(this.LineBrush, this.LineThickness);
            this.DrawGeometry();
        }

        /// <summary>
        ///  Occurs when a property value changes.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion Public Methods
    }
}

/*
 * Draws an electropherogram threshold curve as a draggable overlay and keeps it in step with a
 * SampleData object. The constructor subscribes to the sample data and copies its
 * ThresholdPointValues into DataValues. Each new DataValues list is thinned to roughly 200 points
 * and turned into a stream geometry. Any change of DataValues, DataToViewTransform or
 * ThresholdDragTransform redraws the visual: the geometry is mapped into view space, shifted by
 * the drag translation, stroked with an invisible wide pen as a hit area and, once dragged, with a
 * thin blue line, and an optional offset label is added. Detach ends the subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Welrevia.Utility.BaseClasses;
using Welrevia.Utility.Internationalization;

namespace Welrevia.Controls
{
    [LicenseProvider(typeof(Controls_License))]
    public class ElectropherogramThresholdDragDrawingVisual : DrawingVisual
    {
        #region [DEFINES]

        /// <summary>
        /// Target point count of the thinned curve; it sets the sampling step but is not a hard
        /// cap.
        /// </summary>
        private const double MAXIMUM_POINT_COUNT_IN_DRAG_VIEW = 200;
        private const double OFFSET_TEXT_SIZE = 12.0;

        #endregion


        #region [ATTRIBUTES]

        /// <summary>
        /// Supplies the typeface for the offset label.
        /// </summary>
        private IElectropherogramPrimitive m_ElectropherogramPrimitive;
        private SampleData m_SampleData;

        /// <summary>
        /// Thinned threshold curve in data coordinates; its Transform is replaced on each redraw.
        /// </summary>
        private StreamGeometry m_DragTreshold;
        private Pen m_DragLinePen;
        private Pen m_DragHandlePen;
        private Brush m_OffsetTextBackground;

        #endregion


        #region [PUBLIC INTERFACE]

        public ElectropherogramThresholdDragDrawingVisual(SampleData newSampleData, IElectropherogramPrimitive newElectropherogramPrimitive)
        {
            System.ComponentModel.LicenseManager.Validate(typeof(ElectropherogramThresholdDragDrawingVisual));

            this.m_DragLinePen = new Pen(Brushes.Blue, 1.0);
            // A transparent brush is still hit-tested in WPF, so this 10 unit wide stroke gives an
            // invisible grab area along the curve.
            this.m_DragHandlePen = new Pen(Brushes.Transparent, 10.0);
            this.m_OffsetTextBackground = Brushes.LightBlue;

            this.m_ElectropherogramPrimitive = newElectropherogramPrimitive;
            this.m_SampleData = newSampleData;
            this.m_SampleData.PropertyChanged += this.SampleData_PropertyChanged;
            // Triggers OnDataValuesChanged, which builds the geometry. DataToViewTransform is
            // still null here, so nothing is drawn until a transform is assigned.
            this.DataValues = this.m_SampleData.ThresholdPointValues;
        }

        /// <summary>
        /// Removes the handler so the sample data no longer keeps this visual alive, then clears
        /// DataValues, which leaves an empty geometry and an empty drawing. It must be called only
        /// once, since a second call would use the cleared field.
        /// </summary>
        internal void Detach()
        {
            this.m_SampleData.PropertyChanged -= this.SampleData_PropertyChanged;
            this.m_SampleData = null;
            this.DataValues = null;
        }
        #endregion


        #region [DEPENDENCY PROPERTIES]

        #region [DataToViewTransform (Transform)]

        public System.Windows.Media.Transform DataToViewTransform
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
        public static readonly DependencyProperty DataToViewTransformProperty = DependencyProperty.Register("DataToViewTransform", typeof(Transform), typeof(ElectropherogramThresholdDragDrawingVisual), new PropertyMetadata(null, OnDataToViewTransformChanged));

        /// <summary>
        /// Redraws with the new mapping; the geometry itself is not rebuilt.
        /// </summary>
        private static void OnDataToViewTransformChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramThresholdDragDrawingVisual visual = sender as ElectropherogramThresholdDragDrawingVisual;
            if (visual != null)
            {
                visual.DrawDragHandle();
            }
        }
        #endregion


        #region [ThresholdDragTransform (TranslateTransform)]

        public System.Windows.Media.TranslateTransform ThresholdDragTransform
        {
            get
            {
                return (TranslateTransform)this.GetValue(ThresholdDragTransformProperty);
            }
            set
            {
                this.SetValue(ThresholdDragTransformProperty, value);
            }
        }
        public static readonly DependencyProperty ThresholdDragTransformProperty = DependencyProperty.Register("ThresholdDragTransform", typeof(TranslateTransform), typeof(ElectropherogramThresholdDragDrawingVisual), new PropertyMetadata(null, OnThresholdDragTransformChanged));

        private static void OnThresholdDragTransformChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramThresholdDragDrawingVisual visual = sender as ElectropherogramThresholdDragDrawingVisual;
            if (visual != null)
            {
                visual.DrawDragHandle();
            }
        }
        #endregion


        #region [DataValues (IList<Point>)]
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "For performance resons we need to set the whole list at once.")]
        public IList<Point> DataValues
        {
            get
            {
                return (IList<Point>)this.GetValue(DataValuesProperty);
            }
            set
            {
                this.SetValue(DataValuesProperty, value);
            }
        }
        /// <summary>
        /// A change rebuilds the geometry before redrawing, so the redraw uses the new points.
        /// </summary>
        public static readonly DependencyProperty DataValuesProperty = DependencyProperty.Register("DataValues", typeof(IList<Point>), typeof(ElectropherogramThresholdDragDrawingVisual), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, OnDataValuesChanged));

        private static void OnDataValuesChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramThresholdDragDrawingVisual visual = sender as ElectropherogramThresholdDragDrawingVisual;
            if (visual != null)
            {
                visual.CreateDragVisualGeometry();
                visual.DrawDragHandle();
            }
        }

        /// <summary>
        /// Thins DataValues by keeping every step-th point, where step is the count divided by 200,
        /// rounded down and at least 1. When step is over 1 the last point is added as well, so the
        /// curve reaches the end. For 1000 points step is 5, keeping indexes 0, 5 up to 995 plus
        /// 999, which is 201 points; for 450 points step is 2, giving 226; for 150 points step is 1
        /// and all are kept. A null list gives an empty but non-null geometry, so drawing proceeds
        /// with nothing to stroke.
        /// </summary>
        private void CreateDragVisualGeometry()
        {
            PointCollection points = new PointCollection();
            if (this.DataValues != null)
            {
                double ratio = Convert.ToDouble(this.DataValues.Count) / MAXIMUM_POINT_COUNT_IN_DRAG_VIEW;
                int step = (int)Math.Floor(ratio);
                if (step < 1)
                    step = 1;
                for (int index = 0; index < this.DataValues.Count; index++)
                {
                    Point point = this.DataValues[index];
                    if (index % step == 0)
                        points.Add(point);
                }
                if (step > 1)
                    points.Add(this.DataValues[this.DataValues.Count - 1]);
            }
            this.m_DragTreshold = new System.Windows.Media.StreamGeometry();
            if (points.Count > 0)
            {
                // The figure is open and unfilled, and each segment after the first point is
                // stroked without smooth joins.
                using (StreamGeometryContext context = this.m_DragTreshold.Open())
                {
                    context.BeginFigure(points.First<Point>(), false, false);
                    IEnumerable<Point> remainingPoints = points.Skip(1);
                    foreach (Point point in remainingPoints)
                        context.LineTo(point, true, false);
                }
            }
        }

        #endregion


        #region [OffsetTextPosition (Point)]

        public System.Windows.Point OffsetTextPosition
        {
            get
            {
                return (Point)this.GetValue(OffsetTextPositionProperty);
            }
            set
            {
                this.SetValue(OffsetTextPositionProperty, value);
            }
        }
        /// <summary>
        /// No change callback is registered for OffsetTextPosition or OffsetText, so new values
        /// show only on the next redraw caused by DataValues or one of the transforms.
        /// </summary>
        public static readonly DependencyProperty OffsetTextPositionProperty = DependencyProperty.Register("OffsetTextPosition", typeof(Point), typeof(ElectropherogramThresholdDragDrawingVisual), new PropertyMetadata());
        #endregion


        #region [OffsetText (string)]

        public string OffsetText
        {
            get
            {
                return (string)this.GetValue(OffsetTextProperty);
            }
            set
            {
                this.SetValue(OffsetTextProperty, value);
            }
        }
        public static readonly DependencyProperty OffsetTextProperty = DependencyProperty.Register("OffsetText", typeof(string), typeof(ElectropherogramThresholdDragDrawingVisual), new PropertyMetadata((PropertyChangedCallback)null));
        #endregion

        #endregion


        #region [PRIVATE METHODS]

        /// <summary>
        /// Reacts only to ThresholdPointValues and reads the list from the sender; the new value
        /// goes through OnDataValuesChanged like any other assignment.
        /// </summary>
        private void SampleData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            SampleData sampleData = sender as SampleData;
            if (sampleData != null && e.PropertyName == "ThresholdPointValues")
                this.DataValues = sampleData.ThresholdPointValues;
        }

        /// <summary>
        /// RenderOpen replaces the previous content, so when the geometry or DataToViewTransform is
        /// missing the visual is left empty. The data-to-view transform is applied first and the
        /// drag translation after it, so the drag offset is in view units. The blue line appears
        /// only when the vertical drag exceeds 1 unit, while the transparent handle stroke is drawn
        /// every time.
        /// </summary>
        private void DrawDragHandle()
        {
            DrawingContext context = this.RenderOpen();
            if (this.m_DragTreshold != null && this.DataToViewTransform != null)
            {
                TransformGroup transformGroup = new TransformGroup();
                transformGroup.Children.Add(this.DataToViewTransform);
                if (this.ThresholdDragTransform != null) transformGroup.Children.Add(this.ThresholdDragTransform);
                this.m_DragTreshold.Transform = transformGroup;

                if (this.ThresholdDragTransform != null && Math.Abs(this.ThresholdDragTransform.Y) > 1)
                    context.DrawGeometry(null, this.m_DragLinePen, this.m_DragTreshold);
                context.DrawGeometry(null, this.m_DragHandlePen, this.m_DragTreshold);

                if (!(string.IsNullOrEmpty(this.OffsetText)))
                {
                    // The label sits with its bottom 8 units above OffsetTextPosition, inside a
                    // box 4 units larger on each side. For a position of (100, 50) and text 16
                    // high, the text top is at 26, and the box spans y 22 to 46 and x 96 to 104
                    // plus the text width.
                    FormattedText formattedText = GetFormattedOffsetText();

                    Point textPosition = new Point(this.OffsetTextPosition.X, this.OffsetTextPosition.Y - formattedText.Height - 8);
                    Rect textBounds = new Rect(textPosition, new Size(formattedText.Width, formattedText.Height));
                    textBounds.Inflate(4, 4);

                    context.DrawRoundedRectangle(this.m_OffsetTextBackground, null, textBounds, 4, 4);
                    context.DrawText(formattedText, textPosition);
                }
            }
            // Close commits the drawing and runs on both paths, so the context is closed whether
            // or not anything was drawn.
            context.Close();
        }

        /// <summary>
        /// Uses the primitive's typeface at size 12 in black, with the culture from
        /// StringFormatter.
        /// </summary>
        private FormattedText GetFormattedOffsetText()
        {
            return new FormattedText(this.OffsetText,
                                  StringFormatter.WelreviaCultureInfo,
                                  FlowDirection.LeftToRight,
                                  this.m_ElectropherogramPrimitive.TextTypeface,
                                  OFFSET_TEXT_SIZE,
                                  Brushes.Black);
        }
        #endregion
    }
}

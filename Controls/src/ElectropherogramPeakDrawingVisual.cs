using System.Windows;
using System.Windows.Media;
using Welrevia.Utility.Internationalization;
using System.ComponentModel;

namespace Welrevia.Controls
{
   /// <summary>
   /// Specialized DrawingVisual class for rendering peaks.
   /// </summary>
   [LicenseProvider(typeof(Controls_License))]
   public class ElectropherogramPeakDrawingVisual : DrawingVisual
   {
      #region const
        const bool ClassInstrumentation = false;

      const double PeakLabelFontSize = 14;
      const double MarkerSize = 1;
      protected const int FontSizeLabelNormal = 9;
      protected const int FontSizeLabelHighlighted = 12;
       const double MouseOverLineThickness = 2;
       const double PeakLabelVerticalDisplacement = 11;
       #endregion

      #region static
      static Brush PeakMarkerBrush = Brushes.Black;
      static Pen PeakMarkerPen = new Pen(Brushes.Black, 1.0);
      static Brush PeakLabelBrush = Brushes.White;
       static Brush PeakLabelBorderBrush = Brushes.Black;
       static Pen PeakLabelBorderPen = new Pen(PeakLabelBorderBrush, 1.0);
       static Pen MouseOverPenDefault = new Pen(PeakMarkerBrush, 1);
      #endregion

      #region instance 
      Pen CrossPen;
      Pen MouseOverPen;

      #endregion

      #region public properties
      /// <summary>
      /// Depenency property for PeakLabel.
      /// </summary> 
      public static readonly DependencyProperty PeakLabelProperty = DependencyProperty.Register("PeakLabel", typeof(string), typeof(ElectropherogramPeakDrawingVisual), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.AffectsRender, OnPeakLabelChanged));

      /// <summary>
      /// Gets or sets the peak label which is displayed below the peak.
      /// </summary>
      public string PeakLabel
      {
         get { return (string)GetValue(PeakLabelProperty); }
         set { SetValue(PeakLabelProperty, value); }
      }

      /// <summary>
      /// Handles changes of the <see cref="PeakLabelProperty"/> dependency property.
      /// </summary>
      /// <param name="sender">The object where the property was changed.</param>
      /// <param name="args">The event data for a changed dependency property.</param>
      private static void OnPeakLabelChanged(object sender, DependencyPropertyChangedEventArgs args)
      {
         ElectropherogramPeakDrawingVisual peakDrawingVisual = sender as ElectropherogramPeakDrawingVisual;
         if (peakDrawingVisual != null)
            peakDrawingVisual.DrawPeak();
      }
       

      /// <summary>
      /// Depenency property for DrawPeakLabel.
      /// </summary> 
      public static readonly DependencyProperty DrawPeakLabelProperty = DependencyProperty.Register("DrawPeakLabel", typeof(bool), typeof(ElectropherogramPeakDrawingVisual), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender, OnDrawPeakLabelChanged));

      /// <summary>
      /// Gets or sets a value indicating whether the peak label is drawn.
      /// </summary>
      public bool DrawPeakLabel
      {
         get { return (bool)GetValue(DrawPeakLabelProperty); }
         set { SetValue(DrawPeakLabelProperty, value); }
      }

      /// <summary>
      /// Handles changes of the <see cref="DrawPeakLabelProperty"/> dependency property.
      /// </summary>
      /// <param name="sender">The object where the property was changed.</param>
      /// <param name="args">The event data for a changed dependency property.</param>
      private static void OnDrawPeakLabelChanged(object sender, DependencyPropertyChangedEventArgs args)
      {
         ElectropherogramPeakDrawingVisual peakDrawingVisual = sender as ElectropherogramPeakDrawingVisual;
         if (peakDrawingVisual != null)
            peakDrawingVisual.DrawPeak();
      }

      /// <summary>
      /// Dependency property for HasVisualCollision.
      /// </summary>
      public static readonly DependencyProperty HasVisualCollisionProperty = DependencyProperty.Register("HasVisualCollision", typeof(bool), typeof(ElectropherogramPeakDrawingVisual), new PropertyMetadata(false, OnHasVisualCollisionChanged));

      /// <summary>
      /// Gets or sets if the label has a visual collision with the chromatogram background or with other labels.
      /// Collision labels are not drawn.
      /// </summary>
      public bool HasVisualCollision
      {
         get { return (bool)GetValue(HasVisualCollisionProperty); }
         set { SetValue(HasVisualCollisionProperty, value); }
      }

      /// <summary>
      /// Handles changes of the <see cref="HasVisualCollision"/> dependency property.
      /// </summary>
      /// <param name="sender">The object where the property was changed.</param>
      /// <param name="args">The event data for a changed dependency property.</param>
      private static void OnHasVisualCollisionChanged(object sender, DependencyPropertyChangedEventArgs args)
      {
         ElectropherogramPeakDrawingVisual peakDrawingVisual = sender as ElectropherogramPeakDrawingVisual;
         if (peakDrawingVisual != null)
            peakDrawingVisual.DrawPeak();
      }

      /// <summary>
      /// Depenency property for PeakBrush.
      /// </summary> 
      public static readonly DependencyProperty PeakBrushProperty = DependencyProperty.Register("PeakBrush", typeof(Brush), typeof(ElectropherogramPeakDrawingVisual), new FrameworkPropertyMetadata(PeakMarkerBrush, FrameworkPropertyMetadataOptions.AffectsRender, OnPeakBrushChanged));

      /// <summary>
      /// Gets or sets the brush which is used the draw the peak.
      /// </summary>
      public Brush PeakBrush
      {
         get { return (Brush)GetValue(PeakBrushProperty); }
         set { SetValue(PeakBrushProperty, value); }
      }

      /// <summary>
      /// Handles changes of the <see cref="PeakBrushProperty"/> dependency property.
      /// </summary>
      /// <param name="sender">The object where the property was changed.</param>
      /// <param name="args">The event data for a changed dependency property.</param>
      private static void OnPeakBrushChanged(object sender, DependencyPropertyChangedEventArgs args)
      {
         ElectropherogramPeakDrawingVisual peakDrawingVisual = sender as ElectropherogramPeakDrawingVisual;
         if (peakDrawingVisual != null)
         {
            peakDrawingVisual.UpdatePeakCrossPen();
            peakDrawingVisual.DrawPeak();
         }
      }

      /// <summary>
      /// Generate new interface pens based on the incoming peak colors. 
      /// </summary>
      private void UpdatePeakCrossPen()
      {
         CrossPen = new Pen(PeakBrush, 1.0);
         MouseOverPen = new Pen(PeakBrush, 2.5);
      }
                
      /// <summary>
      /// Depenency property for PeakPoint.
      /// </summary> 
      public static readonly DependencyProperty PeakPointProperty = DependencyProperty.Register("PeakPoint", typeof(Point), typeof(ElectropherogramPeakDrawingVisual), new FrameworkPropertyMetadata(new Point(0, 0), FrameworkPropertyMetadataOptions.AffectsRender, OnPeakPointChanged));

      /// <summary>
      /// Gets or sets the peak point.
      /// </summary>
      public Point PeakPoint
      {
         get { return (Point)GetValue(PeakPointProperty); }
         set { SetValue(PeakPointProperty, value); }
      }

      /// <summary>
      /// Handles changes of the <see cref="PeakPointProperty"/> dependency property.
      /// </summary>
      /// <param name="sender">The object where the property was changed.</param>
      /// <param name="args">The event data for a changed dependency property.</param>
      private static void OnPeakPointChanged(object sender, DependencyPropertyChangedEventArgs args)
      {
         ElectropherogramPeakDrawingVisual peakDrawingVisual = sender as ElectropherogramPeakDrawingVisual;
         if (peakDrawingVisual != null)
            peakDrawingVisual.DrawPeak();
      }

      /// <summary>
      /// Depenency property for PeakType.
      /// </summary>
      public static readonly DependencyProperty PeakTypeProperty = DependencyProperty.Register("PeakType", typeof(ElectropherogramPeakType), typeof(ElectropherogramPeakDrawingVisual), new PropertyMetadata(OnPeakTypeChanged));

      /// <summary>
      /// Gets or sets the type of the peak.
      /// This property indicates if its a minimum or a maximum peak.
      /// </summary>
      public ElectropherogramPeakType PeakType
      {
         get { return (ElectropherogramPeakType)GetValue(PeakTypeProperty); }
         set { SetValue(PeakTypeProperty, value); }
      }

      /// <summary>
      /// Handles changes of the <see cref="PeakTypeProperty"/> dependency property.
      /// </summary>
      /// <param name="sender">The object where the property was changed.</param>
      /// <param name="args">The event data for a changed dependency property.</param>
      private static void OnPeakTypeChanged(object sender, DependencyPropertyChangedEventArgs args)
      {
         ElectropherogramPeakDrawingVisual peakDrawingVisual = sender as ElectropherogramPeakDrawingVisual;
         if (peakDrawingVisual != null)
            peakDrawingVisual.DrawPeak();
      }

      /// <summary>
      /// Depenency property for DataToViewTransform.
      /// </summary> 
      public static readonly DependencyProperty DataToViewTransformProperty = DependencyProperty.Register("DataToViewTransform", typeof(Transform), typeof(ElectropherogramPeakDrawingVisual), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, OnDataToViewTransformChanged));

      /// <summary>
      /// Gets or sets the data to view transform.
      /// This transformation transforms the data point coordinates into view point coordinates.
      /// Note: Do not confuse this transorm with the view to layout transformation!
      /// </summary>
      public Transform DataToViewTransform
      {
         get { return (Transform)GetValue(DataToViewTransformProperty); }
         set { SetValue(DataToViewTransformProperty, value); }
      }

      /// <summary>
      /// Handles changes of the <see cref="DataToViewTransformProperty"/> dependency property.
      /// </summary>
      /// <param name="sender">The object where the property was changed.</param>
      /// <param name="args">The event data for a changed dependency property.</param>
      private static void OnDataToViewTransformChanged(object sender, DependencyPropertyChangedEventArgs args)
      {
         ElectropherogramPeakDrawingVisual peakDrawingVisual = sender as ElectropherogramPeakDrawingVisual;
         if (peakDrawingVisual != null)
            peakDrawingVisual.DrawPeak();
      }

      /// <summary>
      /// Gets a value indicating whether this instance is peak type maximum.
      /// </summary>
      /// <value><c>true</c> if this instance is peak type maximum; otherwise, <c>false</c>.</value>
      public bool IsPeakTypeMaximum
      {
         get
         {
            if (PeakType == ElectropherogramPeakType.Maximum || PeakType == ElectropherogramPeakType.AlignementMaximum)
               return true;
            return false;
         }
      }
      /// <summary>
      /// Gets the data rectangle.
      /// </summary>
      /// <value>The data rectangle.</value>
      public Rect DataRect
      {
         get
         {
            Rect markerRect = Rect.Empty;
            Point point = PeakPoint;
            markerRect.Union(point);
            return markerRect;
         }
      }

      /// <summary>
      /// Depenency property for IsMouseOver.
      /// </summary>
      public static readonly DependencyProperty IsMouseOverProperty = DependencyProperty.Register("IsMouseOver", typeof(bool), typeof(ElectropherogramPeakDrawingVisual), new PropertyMetadata(false, OnIsMouseOverChanged));

      /// <summary>
      /// Gets or sets a value indicating whether the mouse is over this instance.
      /// </summary>
      /// <value><c>true</c> if the mouse pointer is over this instance; otherwise, <c>false</c>.</value>
      public bool IsMouseOver
      {
         get { return (bool)GetValue(IsMouseOverProperty); }
         set { SetValue(IsMouseOverProperty, value); }
      }

      /// <summary>
      /// Handles changes of the <see cref="IsMouseOverProperty"/> dependency property.
      /// </summary>
      /// <param name="sender">The object where the property was changed.</param>
      /// <param name="args">The event data for a changed dependency property.</param>
      private static void OnIsMouseOverChanged(object sender, DependencyPropertyChangedEventArgs args)
      {
         ElectropherogramPeakDrawingVisual peakDrawingVisual = sender as ElectropherogramPeakDrawingVisual;
         if (peakDrawingVisual != null)            
            peakDrawingVisual.DrawPeak();

      }

      /// <summary>
      /// Depenency property for IsActivePeak.
      /// </summary>
      public static readonly DependencyProperty IsActivePeakProperty = DependencyProperty.Register("IsActivePeak", typeof(bool), typeof(ElectropherogramPeakDrawingVisual), new PropertyMetadata(false, OnIsActivePeakChanged));

      /// <summary>
      /// Gets or sets a value indicating whether this instance is the active peak.
      /// Is peak is able to be changed by drag gesture.
      /// </summary>
      /// <value><c>true</c> if this instance is the active peak; otherwise, <c>false</c>.</value>
      public bool IsActivePeak
      {
         get { return (bool)GetValue(IsActivePeakProperty); }
         set { SetValue(IsActivePeakProperty, value); }
      }

      /// <summary>
      /// Handles changes of the <see cref="IsActivePeakProperty"/> dependency property.
      /// </summary>
      /// <param name="sender">The object where the property was changed.</param>
      /// <param name="args">The event data for a changed dependency property.</param>
      private static void OnIsActivePeakChanged(object sender, DependencyPropertyChangedEventArgs args)
      {
         ElectropherogramPeakDrawingVisual peakDrawingVisual = sender as ElectropherogramPeakDrawingVisual;
         if (peakDrawingVisual != null)
            peakDrawingVisual.DrawPeak();
      }

      /// <summary>
      /// Depenency property for HitTestArea.
      /// </summary>
      public static readonly DependencyProperty HitTestAreaProperty = DependencyProperty.Register("HitTestArea", typeof(Geometry), typeof(ElectropherogramPeakDrawingVisual), new PropertyMetadata());

      /// <summary>
      /// Gets or sets the hit test area.
      /// </summary>
      /// <value>The hit test area.</value>
      public Geometry HitTestArea
      {
         get { return (Geometry)GetValue(HitTestAreaProperty); }
         set { SetValue(HitTestAreaProperty, value); }
      }
      /// <summary>
      /// Depenency property for TextTypeface.
      /// </summary> 
      public static readonly DependencyProperty TextTypefaceProperty = DependencyProperty.Register("TextTypeface", typeof(Typeface), typeof(ElectropherogramPeakDrawingVisual), new PropertyMetadata(null, OnTextTypefaceChanged));

      /// <summary>
      /// Gets or sets the typeface of the text which is displayed left of the peak.
      /// This property is used customize the typeface in a graph view.
      /// </summary>
      public Typeface TextTypeface
      {
         get { return (Typeface)GetValue(TextTypefaceProperty); }
         set { SetValue(TextTypefaceProperty, value); }
      }

      /// <summary>
      /// Handles changes of the <see cref="TextTypefaceProperty"/> dependency property.
      /// </summary>
      /// <param name="sender">The object where the property was changed.</param>
      /// <param name="args">The event data for a changed dependency property.</param>
      private static void OnTextTypefaceChanged(object sender, DependencyPropertyChangedEventArgs args)
      {
         ElectropherogramPeakDrawingVisual peakDrawingVisual = sender as ElectropherogramPeakDrawingVisual;
         if (peakDrawingVisual != null)
         {
            peakDrawingVisual.DrawPeak();
         }
      }
      #endregion

      /// <summary>
      /// Initializes a new instance of the <see cref="ElectropherogramPeakDrawingVisual"/> class.
      /// </summary>
      /// <param name="peakType">The incoming peak type}.</param>
      public ElectropherogramPeakDrawingVisual(ElectropherogramPeakType peakType)
      {
         LicenseManager.Validate(typeof(ElectropherogramPeakDrawingVisual));
          
         CrossPen = MouseOverPenDefault;
          MouseOverPen = new Pen(CrossPen.Brush, 2.5);

         PeakType = peakType;
      }
      

      /// <summary>
      /// Draws the peak.
      /// </summary>
      public void DrawPeak()
      {
         DrawingContext drawingContext = RenderOpen();
         if (DataToViewTransform != null)
         {
            Point peakPoint = DataToViewTransform.Transform(PeakPoint);
             
            EllipseGeometry markerEllipse = new EllipseGeometry(peakPoint, ElectropherogramPeakHost.HitTestAreaRadius, ElectropherogramPeakHost.HitTestAreaRadius);
            HitTestArea = markerEllipse;
            DrawPeak(drawingContext, peakPoint, PeakLabel);             
         }
         drawingContext.Close();
      }

      /// <summary>
      /// Draws this instance.
      /// </summary>
      protected void DrawPeak(DrawingContext drawingContext, Point peakPoint, string peakLabel)
      {
          drawingContext.DrawGeometry(Brushes.Transparent, null,HitTestArea);

          if(IsActivePeak && IsPeakTypeMaximum)
            drawingContext.DrawEllipse(null, MouseOverPen, peakPoint, 10, 10);
         else if(IsMouseOver && IsPeakTypeMaximum)
         {
            drawingContext.PushOpacity(0.5);
            drawingContext.DrawEllipse(null, MouseOverPenDefault, peakPoint, 10, 10);
            drawingContext.Pop();
         }

         drawingContext.DrawLine(CrossPen, new Point(peakPoint.X, peakPoint.Y - 7), new Point(peakPoint.X, peakPoint.Y + 7));
         drawingContext.DrawLine(CrossPen, new Point(peakPoint.X - 7, peakPoint.Y), new Point(peakPoint.X + 7, peakPoint.Y));

         // draw labels
         if (TextTypeface != null && DrawPeakLabel && !string.IsNullOrEmpty(peakLabel))
         {
            FormattedText formattedPeakLabelText = GetFormattedPeakLabelText();

            Point labelPoint = new Point(peakPoint.X, peakPoint.Y - PeakLabelVerticalDisplacement);
            Point labelRectPoint = new Point(labelPoint.X, labelPoint.Y - formattedPeakLabelText.Height - 4);
            Point labelPointRotated = new Point(labelPoint.X + 2, labelRectPoint.Y + 2);
            RotateTransform rotate = new RotateTransform(-45);
            rotate.CenterX = labelPoint.X;
            rotate.CenterY = labelPoint.Y;
            drawingContext.PushTransform(rotate);
            if (IsPeakTypeMaximum)
               if (IsActivePeak)
               {
                  Rect peakLabelRect = new Rect(labelRectPoint, new Size(formattedPeakLabelText.Width + 4, formattedPeakLabelText.Height + 4));
                  drawingContext.DrawRectangle(PeakLabelBrush, PeakLabelBorderPen, peakLabelRect);
                  drawingContext.DrawText(formattedPeakLabelText, labelPointRotated);
               }
               else if (IsMouseOver)
               {
                  Rect peakLabelRect = new Rect(labelRectPoint, new Size(formattedPeakLabelText.Width + 4, formattedPeakLabelText.Height + 4));

                  drawingContext.DrawRectangle(PeakLabelBrush, PeakLabelBorderPen, peakLabelRect);
                  drawingContext.DrawText(formattedPeakLabelText, labelPointRotated);
               }
               else
               {
                  if (!HasVisualCollision)
                     drawingContext.DrawText(formattedPeakLabelText, labelPointRotated);
               }
            drawingContext.Pop();
         }
      }

      /// <summary>
      /// Returns the formatted text for peak labels
      /// </summary>
      private FormattedText GetFormattedPeakLabelText()
      {
         return GetFormattedPeakLabelText(IsMouseOver, PeakLabel);
      }

      /// <summary>
      /// Returns the formatted text for peak labels
      /// </summary>
      private FormattedText GetFormattedPeakLabelText(bool isMouseOver, string peakLabel)
      {
         // Get normal size font for Label
         int fontSize = FontSizeLabelNormal;
         if (isMouseOver)
         {
            // Get highlighted size font for Label
            fontSize = FontSizeLabelHighlighted;
         }
         FormattedText formattedPeakLabelText = new FormattedText(peakLabel, StringFormatter.WelreviaCultureInfo, FlowDirection.LeftToRight, TextTypeface, fontSize, Brushes.Black);
         formattedPeakLabelText.SetFontWeight(FontWeights.Bold);
         return formattedPeakLabelText;
      }

      /// <summary>
      /// Gets the visual keep out area for labels.
      /// </summary>
      /// <returns></returns>
      internal Rect GetVisualKeepOutAreaForLabels()
      {
         if (DataToViewTransform == null)
            return Rect.Empty;
         Point peakPoint = DataToViewTransform.Transform(PeakPoint);
         double width = 22;
         double height = 22;
         Rect visualArea = new Rect(peakPoint.X - width / 2, peakPoint.Y - PeakLabelVerticalDisplacement - height, width, height);
         return visualArea;
      }

   }
}

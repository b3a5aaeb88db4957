/*
 * Shows one foreground sample in a WPF element as two drawing visuals, a threshold graph and a
 * drag handle, and lets the user drag vertically to propose a new threshold. Samples arrive
 * through InitializeFromSamples or SetSample and leave through RemoveSample or ClearGraphs.
 * DataToViewTransform is passed to each visual when it is created and again whenever it changes. A
 * drag runs in this order: left button down captures the mouse and StartDrag records the start
 * point. Each move then recomputes the offset as a fraction of the peak height and shifts the
 * handle. Button up releases the capture, and EndDrag writes the last offset to NewThreshold,
 * which forwards it to the primitive's SetNewThreshold.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Welrevia.Utility.Exceptions;
using Welrevia.Utility.Internationalization;
using Rect=System.Windows.Rect;

namespace Welrevia.Controls
{
  /// <summary>
  /// ElectropherogramThresholdGraphHost
  /// </summary>
    public class ElectropherogramThresholdGraphHost:System.Windows.FrameworkElement
  {
    #region thresholdGraph
    /// <summary>
    /// Graph visual for currentSampleData; null when no sample is shown.
    /// </summary>
    ElectropherogramThresholdGraphDrawingVisual thresholdGraph;
    #endregion
    
    #region thresholdDragHandle
    /// <summary>
    /// Drag handle visual for currentSampleData; it is replaced and cleared together with
    /// thresholdGraph.
    /// </summary>
    ElectropherogramThresholdDragDrawingVisual thresholdDragHandle;
    #endregion
    
    #region electropherogramPrimitive
    /// <summary>
    /// Passed to every visual this host creates, used for the foreground test and for
    /// SetNewThreshold; Detach sets it to null.
    /// </summary>
    IElectropherogramPrimitive electropherogramPrimitive;
    #endregion
    
    #region visualChildren
    /// <summary>
    /// Owned by this element and read through VisualChildrenCount and GetVisualChild; later entries
    /// draw on top, so SetSample adds the handle after the graph.
    /// </summary>
    VisualCollection visualChildren;
    #endregion
    
    #region currentSampleData
    /// <summary>
    /// The single sample whose visuals are shown; RemoveSample compares against it with ==.
    /// </summary>
    SampleData currentSampleData;
    #endregion
    
    #region startDragPosition
    /// <summary>
    /// Mouse position in element coordinates at StartDrag; every move measures its offset against
    /// this point.
    /// </summary>
    Point startDragPosition;
    #endregion
    
    #region endDragPosition
    Point endDragPosition;
    #endregion
    
    #region isDragging
    /// <summary>
    /// True from StartDrag until EndDrag; OnMouseMove uses it to choose between moving the handle
    /// and clearing it.
    /// </summary>
    bool isDragging;
    #endregion
    
    #region thresholdOffset
    /// <summary>
    /// Relative offset from the latest successful move calculation, NaN otherwise; EndDrag commits
    /// it to NewThreshold.
    /// </summary>
    double thresholdOffset;
    #endregion
    
    #region savedCursor
    /// <summary>
    /// Cursor in effect before this element set the hand cursor; restored on leave and on button
    /// up.
    /// </summary>
    Cursor savedCursor;
    #endregion
    
    #region Constructors
    /// <summary>
    /// Constructs a ElectropherogramThresholdGraphHost
    /// </summary>
    public ElectropherogramThresholdGraphHost(IElectropherogramPrimitive electropheorgramPrimitve)
    {
      // NaN marks that no offset has been calculated yet.
      thresholdOffset=Double.NaN;
      SetElectropherogramCallback(electropheorgramPrimitve);
      visualChildren=new VisualCollection(this);
    }
    #endregion 

    #region Public methods
    /// <summary>
    /// Detaches this ElectropherogramThresholdGraphHost
    /// </summary>
    public void Detach()
    {
      // With the primitive cleared, OnNewThreshold no longer forwards values.
      SetElectropherogramCallback(null);
    }
    #endregion 

    #region Public properties
    /// <summary>
    /// Getter for VisualChildren
    /// </summary>
    public VisualCollection VisualChildren
    {
      get
      {
        return visualChildren;
      }
    }

    /// <summary>
    /// VisualChildrenCount
    /// </summary>
    protected override int VisualChildrenCount
    {
      get
      {
        return visualChildren.Count;
      }
    }

    /// <summary>
    /// GetVisualChild
    /// </summary>
    protected override Visual GetVisualChild(int index)
    {
      // Indexes outside 0..Count-1 raise the library's argument exception instead of the
      // collection's own error.
      if(index<0 || index>=visualChildren.Count) throw new WelreviaArgumentException();
      return visualChildren[index];
    }

    ElectropherogramThresholdGraphDrawingVisual ThresholdGraph{get{return thresholdGraph;}}
    #endregion

    #region Data dependency properties
    /// <summary>
    /// DataToViewTransform
    /// </summary>
    public static readonly DependencyProperty DataToViewTransformProperty=DependencyProperty.Register("DataToViewTransform",typeof(Transform),typeof(ElectropherogramThresholdGraphHost),new FrameworkPropertyMetadata(null,FrameworkPropertyMetadataOptions.AffectsRender,OnDataToViewTransformChanged));
    
    /// <summary>
    /// DataToViewTransform
    /// </summary>
    public Transform DataToViewTransform
    {
      get
      {
        return (Transform)GetValue(DataToViewTransformProperty);
      }
      set
      {
        SetValue(DataToViewTransformProperty,value);
      }
    }
  
    /// <summary>
    /// OnDataToViewTransformChanged
    /// </summary>
    private static void OnDataToViewTransformChanged(object sender,DependencyPropertyChangedEventArgs args)
    {
      ElectropherogramThresholdGraphHost graphHost=sender as ElectropherogramThresholdGraphHost;
      // Only visuals that already exist are updated here; visuals created later copy the current
      // transform in CreateGraphFromSample and CreateDragHandleFromSample.
      if(graphHost!=null) graphHost.UpdateTransform();
    }

    /// <summary>
    /// UpdateTransform
    /// </summary>
    protected void UpdateTransform()
    {
      if(thresholdGraph!=null) thresholdGraph.DataToViewTransform=DataToViewTransform;
      if(thresholdDragHandle!=null) thresholdDragHandle.DataToViewTransform=DataToViewTransform;
    }

    /// <summary>
    /// DataRect
    /// </summary>
    public Rect DataRect
    {
      get
      {
        Rect rect=Rect.Empty;
        // Rect.Empty is returned while no graph is shown.
        if(thresholdGraph!=null) rect=thresholdGraph.DataRect;
        return rect;
      }
    }
    #endregion

    #region EnableThresholdDrag property
    /// <summary>
    /// EnableThresholdDrag
    /// </summary>
    public static readonly DependencyProperty EnableThresholdDragProperty=DependencyProperty.Register("EnableThresholdDrag",typeof(bool),typeof(ElectropherogramThresholdGraphHost),new PropertyMetadata(true));
    
    /// <summary>
    /// EnableThresholdDrag
    /// </summary>
    public bool EnableThresholdDrag
    {
      get
      {
        return (bool)GetValue(EnableThresholdDragProperty);
      }
      set
      {
        SetValue(EnableThresholdDragProperty,value);
      }
    }
  
    #endregion 

    #region NewThreshold property
    /// <summary>
    /// NewThreshold
    /// </summary>
    public static readonly DependencyProperty NewThresholdProperty=DependencyProperty.Register("NewThreshold",typeof(double),typeof(ElectropherogramThresholdGraphHost),new PropertyMetadata(Double.NaN,OnNewThresholdChanged));
    
    /// <summary>
    /// NewThreshold
    /// </summary>
    public double NewThreshold
    {
      get
      {
        return (double)GetValue(NewThresholdProperty);
      }
      set
      {
        SetValue(NewThresholdProperty,value);
      }
    }
  
    /// <summary>
    /// OnNewThresholdChanged
    /// </summary>
    private static void OnNewThresholdChanged(object sender,DependencyPropertyChangedEventArgs args)
    {
      ElectropherogramThresholdGraphHost graphHost=sender as ElectropherogramThresholdGraphHost;
      // WPF calls this only when the effective value changes, so committing the same offset twice
      // forwards it once.
      if(graphHost!=null) graphHost.OnNewThreshold();
    }

    /// <summary>
    /// OnNewThreshold
    /// </summary>
    public void OnNewThreshold()
    {
      if(electropherogramPrimitive!=null) electropherogramPrimitive.SetNewThreshold(NewThreshold);
    }
    #endregion

    #region Internal methods
    /// <summary>
    /// InitializeFromSamples
    /// </summary>
    internal void InitializeFromSamples(IEnumerable sampleDataList)
    {
      // Old visuals go first, so an empty or null list leaves nothing shown.
      ClearGraphs();
      if(sampleDataList!=null)
      {
        // foreach casts each element to SampleData, so an element of another type throws
        // InvalidCastException.
        foreach(SampleData sampleData in sampleDataList)
        {
          // Each foreground sample replaces the previous one, so the last foreground sample in the
          // list is the one shown.
          if(electropherogramPrimitive.IsForegroundSample(sampleData)) SetSample(sampleData);
        }
      }
    }

    /// <summary>
    /// SetSample
    /// </summary>
    internal void SetSample(SampleData newSampleData)
    {
      // The new visuals are built before the old ones are removed and detached; both copy the
      // current DataToViewTransform.
      ElectropherogramThresholdGraphDrawingVisual graphVisual=CreateGraphFromSample(newSampleData);
      currentSampleData=newSampleData;
      VisualChildren.Remove(thresholdGraph);
      if(thresholdGraph!=null) thresholdGraph.Detach();
      thresholdGraph=graphVisual;
      VisualChildren.Add(thresholdGraph);

      ElectropherogramThresholdDragDrawingVisual dragHandle=CreateDragHandleFromSample(newSampleData);
      VisualChildren.Remove(thresholdDragHandle);
      if(thresholdDragHandle!=null) thresholdDragHandle.Detach();
      thresholdDragHandle=dragHandle;
      VisualChildren.Add(thresholdDragHandle);
    }

    /// <summary>
    /// RemoveSample
    /// </summary>
    internal bool RemoveSample(SampleData oldSampleData)
    {
      // Only the sample currently shown is removed; true tells the caller its visuals were
      // cleared, false that this host did not show it.
      if (currentSampleData==oldSampleData)
      {
        currentSampleData=null;
        VisualChildren.Remove(thresholdGraph);
        if(thresholdGraph!=null) thresholdGraph.Detach();
        thresholdGraph=null;
        VisualChildren.Remove(thresholdDragHandle);
        if(thresholdDragHandle!=null) thresholdDragHandle.Detach();
        thresholdDragHandle=null;
        return true;
      }
      return false;
    }
    #endregion

    #region Private methods
    /// <summary>
    /// CreateGraphFromSample
    /// </summary>
    private ElectropherogramThresholdGraphDrawingVisual CreateGraphFromSample(SampleData newSampleData)
    {
      ElectropherogramThresholdGraphDrawingVisual graphVisual=new ElectropherogramThresholdGraphDrawingVisual(newSampleData,electropherogramPrimitive);
      // Fixed styling: a blue line of thickness 1.0.
      graphVisual.LineBrush=Brushes.Blue;
      graphVisual.LineThickness=1.0;
      graphVisual.DataToViewTransform=DataToViewTransform;
      return graphVisual;
    }

    /// <summary>
    /// CreateDragHandleFromSample
    /// </summary>
    private ElectropherogramThresholdDragDrawingVisual CreateDragHandleFromSample(SampleData newSampleData)
    {
      ElectropherogramThresholdDragDrawingVisual dragVisual=new ElectropherogramThresholdDragDrawingVisual(newSampleData,electropherogramPrimitive);
      dragVisual.DataToViewTransform=DataToViewTransform;
      return dragVisual;
    }

    /// <summary>
    /// ClearGraphs
    /// </summary>
    internal void ClearGraphs()
    {
      // Removing the children before detaching keeps the visual tree from holding visuals that are
      // being released.
      VisualChildren.Clear();
      currentSampleData=null;
      if(thresholdGraph!=null)
      {
        thresholdGraph.Detach();
        thresholdGraph=null;
      }
      if(thresholdDragHandle!=null)
      {
        thresholdDragHandle.Detach();
        thresholdDragHandle=null;
      }
    }
    #endregion

    #region Protected methods
    protected void SetElectropherogramCallback(IElectropherogramPrimitive newElectropherogram)
    {
      electropherogramPrimitive=newElectropherogram;
    }
    #endregion
    
    #region Protected MouseEvents
    /// <summary>
    /// OnMouseEnter
    /// </summary>
    protected override void OnMouseEnter(System.Windows.Input.MouseEventArgs e)
    {
      base.OnMouseEnter(e);
      if (EnableThresholdDrag)
      {
        // Saved only while dragging is enabled, which matches the restore in OnMouseLeave and
        // OnMouseLeftButtonUp.
        savedCursor=Cursor;
        Cursor=System.Windows.Input.Cursors.Hand;
      }
    }
    /// <summary>
    /// OnMouseLeave
    /// </summary>
    protected override void OnMouseLeave(System.Windows.Input.MouseEventArgs e)
    {
      base.OnMouseLeave(e);
      if(EnableThresholdDrag) Cursor=savedCursor;
    }
    /// <summary>
    /// OnMouseLeftButtonDown
    /// </summary>
    protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
    {
      base.OnMouseLeftButtonDown(e);
      if(EnableThresholdDrag)
      {
        // The pointer is hidden for the drag, and the handle's text follows the mouse in its
        // place.
        Cursor=System.Windows.Input.Cursors.None;
        // Element capture keeps move and button-up events coming to this element even when the
        // pointer leaves its bounds.
        bool captured=System.Windows.Input.Mouse.Capture(this,System.Windows.Input.CaptureMode.Element);
        WelreviaAssertion.Assert(captured,"ElectropherogramThresholdGraphHost_CaptureFailed");
        if (captured)
        {
          Point mousePosition=e.GetPosition(this);
          StartDrag(mousePosition);
          // The event is marked handled only when a drag actually started.
          e.Handled=true;
        }
      }
    }
    /// <summary>
    /// OnMouseLeftButtonUp
    /// </summary>
    protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
    {
      base.OnMouseLeftButtonUp(e);
      if(EnableThresholdDrag)
      {
        Cursor=savedCursor;
        // Capture is released and the cursor restored whether or not a drag was in progress.
        System.Windows.Input.Mouse.Capture(null);
        if (isDragging)
        {
          Point mousePosition=e.GetPosition(this);
          EndDrag(mousePosition);
        }
      }
    }
    /// <summary>
    /// OnMouseMove
    /// </summary>
    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);
      if (isDragging)
      {
        Point mousePosition=e.GetPosition(this);
        // The offset label is drawn at the mouse position.
        thresholdDragHandle.OffsetTextPosition=mousePosition;
        double thresholdOffsetRelative,thresholdOffsetAbsolute;
        if(CalculateThresholdOffset(mousePosition,out thresholdOffsetRelative,out thresholdOffsetAbsolute))
        {
          thresholdOffset=thresholdOffsetRelative;
          // Fractions become percentages rounded to two decimals, e.g. 0.12345 gives 12.35.
          double absolutePercent=System.Math.Round(thresholdOffsetAbsolute*100.0,2);
          double relativePercent=System.Math.Round(thresholdOffsetRelative*100.0,2);
          string offsetText=StringFormatter.Format(Welrevia.Controls.Resources.Labels.Electropherogram_ThresholdOffset,absolutePercent,relativePercent);
          thresholdDragHandle.OffsetText=offsetText;
        }
        else
        {
          // A failed calculation clears the pending offset, so releasing here commits NaN.
          thresholdOffset=Double.NaN;
          thresholdDragHandle.OffsetText=String.Empty;
        }
        // The handle moves by the vertical mouse movement in view pixels: a start Y of 100 and a
        // mouse Y of 80 gives a translation of -20, so the handle moves up 20 pixels.
        thresholdDragHandle.ThresholdDragTransform=new TranslateTransform(0,-1*(startDragPosition.Y-mousePosition.Y));
      }
      else
      {
        // Outside a drag, each move resets the label and the handle position.
        thresholdDragHandle.OffsetText=String.Empty;
        thresholdDragHandle.ThresholdDragTransform=null;
      }
    }
    #endregion
    
    #region Private methods
    /// <summary>
    /// StartDrag
    /// </summary>
    private void StartDrag(Point mousePosition)
    {
      startDragPosition=mousePosition;
      isDragging=true;
      thresholdOffset=Double.NaN;
    }

    /// <summary>
    /// EndDrag
    /// </summary>
    private void EndDrag(Point mousePosition)
    {
      endDragPosition=mousePosition;
      isDragging=false;
      // Commits the offset from the last move; OnNewThresholdChanged passes it on to the
      // primitive.
      NewThreshold=thresholdOffset;
      thresholdOffset=Double.NaN;
      thresholdDragHandle.OffsetText=String.Empty;
      thresholdDragHandle.ThresholdDragTransform=null;
    }

    /// <summary>
    /// Maps the start point and the current point into data space with the inverse of
    /// DataToViewTransform, then scales their Y difference by the peak height above the baseline at
    /// the peak's index. Example: peak 1000, baseline 200, threshold 400 and a data Y difference of
    /// 80 give relative 80/800 = 0.1 and absolute (80+400-200)/800 = 0.35. It returns false with
    /// both values NaN when any input is unavailable.
    /// </summary>
    private bool CalculateThresholdOffset(Point mousePosition,out double thresholdOffsetRelative,out double thresholdOffsetAbsolute)
    {
      if(DataToViewTransform==null)
      {
        thresholdOffsetRelative=Double.NaN;
        thresholdOffsetAbsolute=Double.NaN;
        return false;
      }	
      // A transform that cannot be inverted yields null here, and the method then fails.
      GeneralTransform inverse=DataToViewTransform.Inverse;
      if(inverse==null)
      {
        thresholdOffsetRelative=Double.NaN;
        thresholdOffsetAbsolute=Double.NaN;
        return false;
      }
      Point mousePositionData=inverse.Transform(mousePosition);
      Point startDragPositionData=inverse.Transform(startDragPosition);
      double maxYValue;
      int maxYIndex;
      // Fails when GetMaxYValue finds no peak in RfuPointValues.
      if(!ElectropherogramCalculations.GetMaxYValue(currentSampleData.RfuPointValues,out maxYValue,out maxYIndex))
      {
        thresholdOffsetRelative=Double.NaN;
        thresholdOffsetAbsolute=Double.NaN;
        return false;
      }
      else if(currentSampleData.BaselinePointValues==null||currentSampleData.BaselinePointValues.Count-1<=maxYIndex)
      {
        // Reached when there are no baseline values or the list has no entry after the peak index.
        thresholdOffsetRelative=Double.NaN;
        thresholdOffsetAbsolute=Double.NaN;
        return false;
      }
      else
      {
        Point baseline=currentSampleData.BaselinePointValues[maxYIndex];
        Point threshold=currentSampleData.ThresholdPointValues[maxYIndex];
        // A peak exactly on the baseline would divide by zero, so both offsets are reported as 0.
        if(maxYValue-baseline.Y==0.0)
        {
          thresholdOffsetRelative=0.0;
          thresholdOffsetAbsolute=0.0;
        }
        else
        {
          // The relative offset is only the drag distance; the absolute offset also adds the
          // current threshold's height above the baseline.
          thresholdOffsetRelative=(mousePositionData.Y-startDragPositionData.Y)/(maxYValue-baseline.Y);
          thresholdOffsetAbsolute=((mousePositionData.Y-startDragPositionData.Y)+threshold.Y-baseline.Y)/(maxYValue-baseline.Y);
        }
      }
      return true;
    }
    #endregion 
  }
}

/*
 * Holds static search helpers for point series: finding the point nearest a mouse position along
 * X, and finding the point with the largest Y. Both return false with index -1 on null or empty
 * input. Otherwise they return true and set the point and index through out parameters. The
 * nearest-X search stops at the first point lying right of the mouse, so its answer is only the
 * true nearest when points are sorted by ascending X.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace Welrevia.Controls
{
  /// <summary>
  /// ElectropherogramCalculations
  /// </summary>
  public sealed class ElectropherogramCalculations
  {
    /// <summary>
    /// The private constructor blocks instantiation, since every member is static.
    /// </summary>
    private ElectropherogramCalculations()
    {
    }

    #region PointValue calculations
    /// <summary>
    /// GetNearestXDataPoint
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#", Justification = "Three output values here. Container class is not worth the effort.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#", Justification = "Three output values here. Container class is not worth the effort.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "3#", Justification = "Three output values here. Container class is not worth the effort.")]
    public static bool GetNearestXDataPoint(IList<Point> dataPoints,Point mouseDataPoint,out Point foundDataPoint,out int foundDataPointIndex)
    {
      // For null or empty input, the method returns a default Point, index -1 and false.
      if (dataPoints==null||dataPoints.Count==0)
      {
        foundDataPoint=new Point();
        foundDataPointIndex=-1;
        return false;
      }
      // A single point is returned whatever its distance from the mouse.
      if (dataPoints.Count==1)
      {
        foundDataPoint=dataPoints[0];
        foundDataPointIndex=0;
        return true;
      }
      Point leftDataPoint=new Point();
      Point rightDataPoint=new Point();
      int leftDataPointIndex=-1;
      int rightDataPointIndex=-1;
      bool rightDataPointFound=false;
      bool leftDataPointFound=false;
      // The left point tracks the last point with X less than or equal to the mouse X. The right
      // point is the first point with X greater, and the loop stops there.
      for(int dataPointIndex=0;dataPointIndex<dataPoints.Count;dataPointIndex++)
      {
        Point dataPoint=dataPoints[dataPointIndex];
        if (dataPoint.X>mouseDataPoint.X)
        {
          rightDataPoint=dataPoint;
          rightDataPointIndex=dataPointIndex;
          rightDataPointFound=true;
          break;
        }
        leftDataPoint=dataPoint;
        leftDataPointIndex=dataPointIndex;
        leftDataPointFound=true;
      }
      // Example: X values 1, 3 and 6 with mouse X 4 give left 3 and right 6. Distances are 1 and
      // 2, so index 1 wins. Ties go right: with mouse X 4.5, both distances are 1.5, so index 2 is
      // picked.
      if (rightDataPointFound && leftDataPointFound)
      {
        if(Math.Abs(rightDataPoint.X-mouseDataPoint.X)>Math.Abs(leftDataPoint.X-mouseDataPoint.X))
        {
          foundDataPoint=leftDataPoint;
          foundDataPointIndex=leftDataPointIndex;
        }
        else
        {
          foundDataPoint=rightDataPoint;
          foundDataPointIndex=rightDataPointIndex;
        }
      }
      else if (rightDataPointFound)
      {
        // Only a right point means the mouse lies left of the first point, so the first point is
        // returned.
        foundDataPoint=rightDataPoint;
        foundDataPointIndex=rightDataPointIndex;
      }
      else if (leftDataPointFound)
      {
        // Only a left point means the mouse lies at or beyond the last point, so the last point is
        // returned.
        foundDataPoint=leftDataPoint;
        foundDataPointIndex=leftDataPointIndex;
      }
      else
      {
        foundDataPoint=new Point();
        foundDataPointIndex=-1;
        return false;
      }
      return true;
    }

    /// <summary>
    /// Returns the highest Y in the list and the index of its first occurrence.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#", Justification = "Two output values here. Container class is not worth the effort.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#", Justification = "Two output values here. Container class is not worth the effort.")]
    public static bool GetMaxYValue(IList<Point> dataPoints,out double maxYValue,out int maxYIndex)
    {
      // The outputs are preset so they are defined on the early false return.
      maxYValue=Double.MinValue;
      maxYIndex=-1;
      if(dataPoints==null||dataPoints.Count==0) return false;
      for (int index=0;index<dataPoints.Count;index++)
      {
        Point dataPoint=dataPoints[index];
        // The strict comparison keeps the earliest index among equal maxima. If every Y is NaN or
        // is negative infinity, the method still returns true, but the index stays -1.
        if(dataPoint.Y>maxYValue)
        {
          maxYValue=dataPoint.Y;
          maxYIndex=index;
        }
      }
      return true;
    }
    #endregion
  }
}

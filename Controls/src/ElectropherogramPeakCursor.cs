/*
 * Provides a WPF overlay that lets the user mark the start and end of a new peak on one
 * electropherogram trace, and draws the cursor, a shaded span and text labels. Setting
 * MouseDataPoint snaps the cursor to the nearest sample point of the current SampleData. It then
 * recomputes PeakCursorValidState from the chosen start and the existing peak areas. Callers use
 * SetPeakStart and then SetPeakEnd; each refuses while the state is invalid, and GetPeakArea
 * returns a PeakArea only after an end was accepted. OnRender maps the data-space points through
 * DataToViewTransform and draws nothing while that transform is null.
 */
using System;
using System.Collections.Generic;
using Welrevia.Utility.Internationalization;
using System.Windows;
using System.Windows.Media;
using Welrevia.Controls.Resources;

namespace Welrevia.Controls;

public class ElectropherogramPeakCursor : FrameworkElement
{
	private const double CursorCrossLength = 14.0;

	/// <summary>
	/// Stroke width of the cross lines drawn through the start, end and cursor points.
	/// </summary>
	private const double CursorPenThickness = 1.0;

	/// <summary>
	/// Supplies the typeface for every label and decides which sample in InitializeFromSamples
	/// becomes the tracked one.
	/// </summary>
	private IElectropherogramPrimitive _electropherogram;

	/// <summary>
	/// The one trace the cursor snaps to; while null, every mouse move hides the cursor and sets
	/// its index to -1.
	/// </summary>
	private SampleData _sampleData;

	/// <summary>
	/// Peak start in data coordinates, with its index into RfuPointValues below; the index drives
	/// the order and overlap checks in UpdateMouseDataPoint.
	/// </summary>
	private Point _peakStartPoint;

	private int _peakStartIndex;

	private Point _peakEndPoint;

	private int _peakEndIndex;

	/// <summary>
	/// True only after SetPeakEnd succeeds; SetPeakStart and ResetPeakStartAndEnd clear it, and
	/// GetPeakArea returns null while it is false.
	/// </summary>
	private bool _isPeakComplete;

	/// <summary>
	/// Backs CursorDataIndex as a plain field, so changing it triggers no re-render; -1 means no
	/// snapped sample index.
	/// </summary>
	private int _cursorDataIndex;

	private Brush _invalidFillBrush;

	private Brush _invalidBorderBrush;

	private Brush _validFillBrush;

	private Brush _validBorderBrush;

	private Brush _peakStartLabelFillBrush;

	private Brush _peakStartLabelBorderBrush;

	private Brush _textBrush;

	public static readonly DependencyProperty MouseDataPointProperty;

	public static readonly DependencyProperty ShowCursorProperty;

	public static readonly DependencyProperty CursorBrushProperty;

	public static readonly DependencyProperty CursorDataPointProperty;

	public static readonly DependencyProperty DataToViewTransformProperty;

	public static readonly DependencyProperty PeakAddModeProperty;

	public static readonly DependencyProperty RangeOperationTypeProperty;

	public static readonly DependencyProperty IsPeakStartSetProperty;

	public static readonly DependencyProperty IsPeakEndSetProperty;

	public static readonly DependencyProperty PeakCursorValidStateProperty;

	/// <summary>
	/// Turning hit testing off lets mouse input reach the elements underneath, which is needed
	/// because this element only draws feedback.
	/// </summary>
	public ElectropherogramPeakCursor(IElectropherogramPrimitive electropherogramPrimitive)
	{
		SetElectropherogramCallback(electropherogramPrimitive);
		_validFillBrush = Brushes.LightGreen;
		_validBorderBrush = Brushes.Green;
		_invalidFillBrush = Brushes.LightPink;
		_invalidBorderBrush = Brushes.Red;
		_peakStartLabelFillBrush = Brushes.LightBlue;
		_peakStartLabelBorderBrush = Brushes.Blue;
		_textBrush = Brushes.Black;
		IsHitTestVisible = false;
	}

	public void Detach()
	{
	}

	public Point MouseDataPoint
	{
		get
		{
			return (Point)GetValue(MouseDataPointProperty);
		}
		set
		{
			SetValue(MouseDataPointProperty, value);
		}
	}

	/// <summary>
	/// Registered as the change callback of MouseDataPointProperty, so every new mouse position
	/// re-snaps the cursor and revalidates it.
	/// </summary>
	private static void OnMouseDataPointChanged(object sender, DependencyPropertyChangedEventArgs args)
	{
		if (sender is ElectropherogramPeakCursor electropherogramPeakCursor)
		{
			electropherogramPeakCursor.UpdateMouseDataPoint();
		}
	}

	/// <summary>
	/// Finds the first sample whose X exceeds the mouse X and the sample before it, then picks the
	/// closer one; ties go to the later sample. Example: X values 10, 20, 30 and mouse X 24 give
	/// next 30 at distance 6 and previous 20 at distance 4, so index 1 is chosen. If the mouse is
	/// left of every sample, previousIndex stays -1 and index 0 is taken.
	/// </summary>
	private void UpdateMouseDataPoint()
	{
		// With no data the cursor is hidden; ShowCursor is set only on this path and the
		// single-point path.
		if (_sampleData == null || _sampleData.RfuPointValues == null || _sampleData.RfuPointValues.Count == 0)
		{
			CursorDataPoint = default(Point);
			CursorDataIndex = -1;
			ShowCursor = false;
			return;
		}
		IList<Point> rfuPointValues = _sampleData.RfuPointValues;
		if (_sampleData.RfuPointValues.Count == 1)
		{
			CursorDataPoint = rfuPointValues[0];
			CursorDataIndex = -1;
			ShowCursor = true;
			return;
		}
		Point previousPoint = default(Point);
		Point nextPoint = default(Point);
		int previousIndex = -1;
		int nextIndex = -1;
		// If no sample lies right of the mouse, nextPoint stays (0,0) with index -1, so the last
		// sample wins only when its X is closer to the mouse than X = 0 is.
		for (int i = 0; i < rfuPointValues.Count; i++)
		{
			Point candidate = rfuPointValues[i];
			if (candidate.X > MouseDataPoint.X)
			{
				nextPoint = candidate;
				nextIndex = i;
				break;
			}
			previousPoint = candidate;
			previousIndex = i;
		}
		if (previousIndex >= 0 && Math.Abs(nextPoint.X - MouseDataPoint.X) > Math.Abs(previousPoint.X - MouseDataPoint.X))
		{
			CursorDataPoint = previousPoint;
			CursorDataIndex = previousIndex;
		}
		else
		{
			CursorDataPoint = nextPoint;
			CursorDataIndex = nextIndex;
		}
		// While an end is expected, the end must lie strictly after the start: start index 5 with
		// cursor index 5 is already invalid.
		bool isValid = true;
		if (PeakAddMode == ElectropherogramPeakAddMode.PeakEndExpected && _peakStartIndex >= CursorDataIndex)
		{
			PeakCursorValidState = ElectropherogramPeakCursorValidState.InvalidEndPositionBeforeStartPosition;
			isValid = false;
		}
		// Adding a peak also rejects any overlap with existing peak areas, whose StartIndex and
		// EndIndex bounds are both inclusive.
		if (isValid && RangeOperationType == ElectropherogramRangeOperationType.AddPeak)
		{
			foreach (PeakArea peakArea in _sampleData.PeakAreas)
			{
				if (CursorDataIndex >= peakArea.StartIndex && CursorDataIndex <= peakArea.EndIndex)
				{
					PeakCursorValidState = ElectropherogramPeakCursorValidState.InvalidConflictWithOtherPeakArea;
					isValid = false;
					break;
				}
				// Rejects an end that would enclose another peak. Example: start 10, existing peak
				// 15 to 18, cursor 20 gives 10 < 15 and 15 <= 20, so the position is invalid.
				if (PeakAddMode == ElectropherogramPeakAddMode.PeakEndExpected && _peakStartIndex < peakArea.StartIndex && peakArea.StartIndex <= CursorDataIndex)
				{
					isValid = false;
					PeakCursorValidState = ElectropherogramPeakCursorValidState.InvalidConflictWithOtherPeakArea;
					break;
				}
			}
		}
		// Each call leaves exactly one state; ValidPosition is written only when neither check
		// failed.
		if (isValid)
		{
			PeakCursorValidState = ElectropherogramPeakCursorValidState.ValidPosition;
		}
	}

	public bool ShowCursor
	{
		get
		{
			return (bool)GetValue(ShowCursorProperty);
		}
		set
		{
			SetValue(ShowCursorProperty, value);
		}
	}

	public Brush CursorBrush
	{
		get
		{
			return (Brush)GetValue(CursorBrushProperty);
		}
		set
		{
			SetValue(CursorBrushProperty, value);
		}
	}

	public Point CursorDataPoint
	{
		get
		{
			return (Point)GetValue(CursorDataPointProperty);
		}
		set
		{
			SetValue(CursorDataPointProperty, value);
		}
	}

	public int CursorDataIndex
	{
		get
		{
			return _cursorDataIndex;
		}
		set
		{
			_cursorDataIndex = value;
		}
	}

	/// <summary>
	/// Maps data coordinates (X and RFU) into this element's drawing coordinates; OnRender applies
	/// it to all three points.
	/// </summary>
	public Transform DataToViewTransform
	{
		get
		{
			return (Transform)GetValue(DataToViewTransformProperty);
		}
		set
		{
			SetValue(DataToViewTransformProperty, value);
		}
	}

	/// <summary>
	/// Only PeakEndExpected is read here; it enables the start-before-end check and the
	/// enclosed-peak check.
	/// </summary>
	public ElectropherogramPeakAddMode PeakAddMode
	{
		get
		{
			return (ElectropherogramPeakAddMode)GetValue(PeakAddModeProperty);
		}
		set
		{
			SetValue(PeakAddModeProperty, value);
		}
	}

	public ElectropherogramRangeOperationType RangeOperationType
	{
		get
		{
			return (ElectropherogramRangeOperationType)GetValue(RangeOperationTypeProperty);
		}
		set
		{
			SetValue(RangeOperationTypeProperty, value);
		}
	}

	public bool IsPeakStartSet
	{
		get
		{
			return (bool)GetValue(IsPeakStartSetProperty);
		}
		set
		{
			SetValue(IsPeakStartSetProperty, value);
		}
	}

	public bool IsPeakEndSet
	{
		get
		{
			return (bool)GetValue(IsPeakEndSetProperty);
		}
		set
		{
			SetValue(IsPeakEndSetProperty, value);
		}
	}

	public ElectropherogramPeakCursorValidState PeakCursorValidState
	{
		get
		{
			return (ElectropherogramPeakCursorValidState)GetValue(PeakCursorValidStateProperty);
		}
		set
		{
			SetValue(PeakCursorValidStateProperty, value);
		}
	}

	private void SetElectropherogramCallback(IElectropherogramPrimitive newElectropherogram)
	{
		_electropherogram = newElectropherogram;
	}

	/// <summary>
	/// Draws in this order: the shaded span, the start marker and its label, the end marker, then
	/// the cursor and its label, so the cursor ends up on top. Fill and border brushes come from
	/// the validity state: green when valid, pink and red otherwise.
	/// </summary>
	protected void DrawCursor(DrawingContext drawingContext, Brush cursorBrush, Point drawPointCursor, Point drawPointPeakStart, Point drawPointPeakEnd)
	{
		Brush fillBrush;
		Brush borderBrush;
		if (PeakCursorValidState == ElectropherogramPeakCursorValidState.ValidPosition)
		{
			fillBrush = _validFillBrush;
			borderBrush = _validBorderBrush;
		}
		else
		{
			fillBrush = _invalidFillBrush;
			borderBrush = _invalidBorderBrush;
		}
		// Builds a closed quadrilateral from the start point up to view Y 0, across to the
		// cursor's X, and down to the cursor. It is filled at 20% opacity to show the span being
		// selected.
		if (IsPeakStartSet)
		{
			StreamGeometry streamGeometry = new StreamGeometry();
			using (StreamGeometryContext streamGeometryContext = streamGeometry.Open())
			{
				streamGeometryContext.BeginFigure(drawPointPeakStart, isFilled: true, isClosed: true);
				streamGeometryContext.LineTo(new Point(drawPointPeakStart.X, 0.0), isStroked: true, isSmoothJoin: false);
				streamGeometryContext.LineTo(new Point(drawPointCursor.X, 0.0), isStroked: true, isSmoothJoin: false);
				streamGeometryContext.LineTo(drawPointCursor, isStroked: true, isSmoothJoin: false);
				streamGeometryContext.LineTo(drawPointPeakStart, isStroked: true, isSmoothJoin: false);
			}
			streamGeometry.Freeze();
			drawingContext.PushOpacity(0.2);
			drawingContext.DrawGeometry(fillBrush, new Pen(Brushes.Black, 1.0), streamGeometry);
			drawingContext.Pop();
		}
		if (IsPeakStartSet)
		{
			// Each marker is a half-opacity circle of radius 10 with a cross reaching 7 units each
			// side of the point.
			drawingContext.PushOpacity(0.5);
			drawingContext.DrawEllipse(null, new Pen(Brushes.Black, 1.0), drawPointPeakStart, 10.0, 10.0);
			drawingContext.Pop();
			drawingContext.DrawLine(new Pen(cursorBrush, CursorPenThickness), new Point(drawPointPeakStart.X, drawPointPeakStart.Y - 7.0), new Point(drawPointPeakStart.X, drawPointPeakStart.Y + 7.0));
			drawingContext.DrawLine(new Pen(cursorBrush, CursorPenThickness), new Point(drawPointPeakStart.X - 7.0, drawPointPeakStart.Y), new Point(drawPointPeakStart.X + 7.0, drawPointPeakStart.Y));
			// The start label appears only while the cursor is at or to the right of the start in
			// view space.
			if (drawPointCursor.X >= drawPointPeakStart.X)
			{
				string startX = StringFormatter.FormatDoubleWithStandardDecimalPlaces(_peakStartPoint.X);
				string startY = StringFormatter.FormatDoubleWithStandardDecimalPlaces(_peakStartPoint.Y);
				string startLabel = StringFormatter.Format(Messages.Electropherogram_SetPeakStart, startY, startX);
				FormattedText startText = new FormattedText(startLabel, StringFormatter.WelreviaCultureInfo, FlowDirection.LeftToRight, _electropherogram.TextTypeface, 10.0, _textBrush);
				// Places the label up and to the left of the start point; Inflate adds 10 units of
				// padding on every side, so the box is 20 wider and taller than the text.
				Point startLabelOrigin = new Point(drawPointPeakStart.X - startText.Width - 11.0, drawPointPeakStart.Y - startText.Height - 20.0);
				Rect startLabelRect = new Rect(startLabelOrigin, new Size(startText.Width, startText.Height));
				startLabelRect.Inflate(10.0, 10.0);
				drawingContext.DrawRoundedRectangle(_peakStartLabelFillBrush, new Pen(_peakStartLabelBorderBrush, 2.0), startLabelRect, 4.0, 4.0);
				drawingContext.DrawText(startText, startLabelOrigin);
			}
		}
		if (IsPeakEndSet)
		{
			drawingContext.PushOpacity(0.5);
			drawingContext.DrawEllipse(null, new Pen(Brushes.Black, 1.0), drawPointPeakEnd, 10.0, 10.0);
			drawingContext.Pop();
			drawingContext.DrawLine(new Pen(cursorBrush, CursorPenThickness), new Point(drawPointPeakEnd.X, drawPointPeakEnd.Y - 7.0), new Point(drawPointPeakEnd.X, drawPointPeakEnd.Y + 7.0));
			drawingContext.DrawLine(new Pen(cursorBrush, CursorPenThickness), new Point(drawPointPeakEnd.X - 7.0, drawPointPeakEnd.Y), new Point(drawPointPeakEnd.X + 7.0, drawPointPeakEnd.Y));
		}
		// The cursor circle is stroked with the fill brush, so its colour shows validity even
		// before the label is read.
		drawingContext.DrawEllipse(null, new Pen(fillBrush, 1.0), drawPointCursor, 10.0, 10.0);
		drawingContext.DrawLine(new Pen(cursorBrush, CursorPenThickness), new Point(drawPointCursor.X, drawPointCursor.Y - 7.0), new Point(drawPointCursor.X, drawPointCursor.Y + 7.0));
		drawingContext.DrawLine(new Pen(cursorBrush, CursorPenThickness), new Point(drawPointCursor.X - 7.0, drawPointCursor.Y), new Point(drawPointCursor.X + 7.0, drawPointCursor.Y));
		string cursorX = StringFormatter.FormatDoubleWithStandardDecimalPlaces(CursorDataPoint.X);
		string cursorY = StringFormatter.FormatDoubleWithStandardDecimalPlaces(CursorDataPoint.Y);
		string label;
		// Any invalid state shows one generic message; a valid cursor is told to click a start or
		// an end depending on IsPeakStartSet.
		if (PeakCursorValidState != ElectropherogramPeakCursorValidState.ValidPosition)
		{
			label = StringFormatter.Format(Messages.Electropherogram_InvalidPosition, cursorY, cursorX);
		}
		else
		{
			label = ((!IsPeakStartSet) ? StringFormatter.Format(Messages.Electropherogram_LeftClickPeakStart, cursorY, cursorX) : StringFormatter.Format(Messages.Electropherogram_LeftClickPeakEnd, cursorY, cursorX));
		}
		FormattedText cursorText = new FormattedText(label, StringFormatter.WelreviaCultureInfo, FlowDirection.LeftToRight, _electropherogram.TextTypeface, 10.0, _textBrush);
		Point labelOrigin;
		// Once a start exists, the cursor label moves to the right of the cursor, away from the
		// start label, which sits to the left of the start.
		if (IsPeakStartSet)
		{
			labelOrigin = new Point(drawPointCursor.X + 11.0, drawPointCursor.Y - cursorText.Height - 20.0);
		}
		else
		{
			labelOrigin = new Point(drawPointCursor.X - cursorText.WidthIncludingTrailingWhitespace - 11.0, drawPointCursor.Y - cursorText.Height - 20.0);
		}
		Rect labelRect = new Rect(labelOrigin, new Size(cursorText.Width, cursorText.Height));
		labelRect.Inflate(10.0, 10.0);
		drawingContext.DrawRoundedRectangle(fillBrush, new Pen(borderBrush, 2.0), labelRect, 4.0, 4.0);
		drawingContext.DrawText(cursorText, labelOrigin);
	}

	/// <summary>
	/// Re-runs whenever a property registered with AffectsRender changes. Unset start and end
	/// points stay at (0,0) but are drawn only when their flags are set.
	/// </summary>
	protected override void OnRender(DrawingContext drawingContext)
	{
		base.OnRender(drawingContext);
		if (DataToViewTransform != null)
		{
			Point drawPointCursor = DataToViewTransform.Transform(CursorDataPoint);
			Point drawPointPeakStart = DataToViewTransform.Transform(_peakStartPoint);
			Point drawPointPeakEnd = DataToViewTransform.Transform(_peakEndPoint);
			DrawCursor(drawingContext, CursorBrush, drawPointCursor, drawPointPeakStart, drawPointPeakEnd);
		}
	}

	/// <summary>
	/// Captures the current snapped point and index as the peak start and clears completion, so an
	/// earlier end no longer yields a PeakArea.
	/// </summary>
	internal bool SetPeakStart()
	{
		if (PeakCursorValidState != ElectropherogramPeakCursorValidState.ValidPosition)
		{
			return false;
		}
		_peakStartPoint = CursorDataPoint;
		_peakStartIndex = CursorDataIndex;
		IsPeakStartSet = true;
		_isPeakComplete = false;
		return true;
	}

	/// <summary>
	/// Accepted only when UpdateMouseDataPoint last judged the cursor valid; that check already
	/// ensured the end is after the start and encloses no other peak.
	/// </summary>
	internal bool SetPeakEnd()
	{
		if (PeakCursorValidState != ElectropherogramPeakCursorValidState.ValidPosition)
		{
			return false;
		}
		_peakEndPoint = CursorDataPoint;
		_peakEndIndex = CursorDataIndex;
		IsPeakEndSet = true;
		_isPeakComplete = true;
		return true;
	}

	/// <summary>
	/// Builds the candidate peak from the stored start and end only. Fields this element does not
	/// compute are filled with NaN or -1, and Id is -1.
	/// </summary>
	internal PeakArea GetPeakArea()
	{
		if (!_isPeakComplete)
		{
			return null;
		}
		PeakArea peakArea = new PeakArea();
		peakArea.Id = -1;
		peakArea.IsAlignmentMarker = false;
		peakArea.Maximum = double.NaN;
		peakArea.MaximumIndex = -1;
		peakArea.MaximumRfuValue = double.NaN;
		peakArea.Start = _peakStartPoint.X;
		peakArea.StartIndex = _peakStartIndex;
		peakArea.StartRfuValue = _peakStartPoint.Y;
		peakArea.End = _peakEndPoint.X;
		peakArea.EndIndex = _peakEndIndex;
		peakArea.EndRfuValue = _peakEndPoint.Y;
		peakArea.BasePairSize = -1;
		peakArea.RelTime = 0.0;
		return peakArea;
	}

	/// <summary>
	/// Clears both points and flags so the next click starts a new peak; the stored indices are
	/// left as they were.
	/// </summary>
	internal void ResetPeakStartAndEnd()
	{
		_peakStartPoint = default(Point);
		_peakEndPoint = default(Point);
		_isPeakComplete = false;
		IsPeakStartSet = false;
		IsPeakEndSet = false;
	}

	/// <summary>
	/// Drops the current sample first, so a null list leaves none. Each item is cast to SampleData
	/// by the foreach, so another element type throws InvalidCastException. If several items are
	/// foreground samples, the last one wins.
	/// </summary>
	internal void InitializeFromSamples(System.Collections.IEnumerable sampleDataList)
	{
		ClearGraphs();
		if (sampleDataList == null)
		{
			return;
		}
		foreach (SampleData item in sampleDataList)
		{
			if (_electropherogram.IsForegroundSample(item))
			{
				SetSample(item);
			}
		}
	}

	internal void SetSample(SampleData newSampleData)
	{
		_sampleData = newSampleData;
	}

	/// <summary>
	/// Clears the tracked sample and returns true only when the given sample is the one being
	/// tracked; otherwise nothing changes.
	/// </summary>
	internal bool RemoveSample(SampleData oldSampleData)
	{
		if (oldSampleData == _sampleData)
		{
			_sampleData = null;
			return true;
		}
		return false;
	}

	private void ClearGraphs()
	{
		_sampleData = null;
	}

	/// <summary>
	/// Registers the dependency properties. Only MouseDataPoint has a change callback, and
	/// ShowCursor is not registered with AffectsRender. PeakAddMode defaults to NotEngaged,
	/// RangeOperationType to AddPeak and the valid state to ValidPosition.
	/// </summary>
	static ElectropherogramPeakCursor()
	{
		MouseDataPointProperty = DependencyProperty.Register(Names.ElectropherogramPeakCursor_MouseDataPoint, typeof(Point), typeof(ElectropherogramPeakCursor), new FrameworkPropertyMetadata(OnMouseDataPointChanged));
		ShowCursorProperty = DependencyProperty.Register(Names.ElectropherogramPeakCursor_ShowCursor, typeof(bool), typeof(ElectropherogramPeakCursor), new PropertyMetadata(false));
		CursorBrushProperty = DependencyProperty.Register(Names.ElectropherogramPeakCursor_CursorBrush, typeof(Brush), typeof(ElectropherogramPeakCursor), new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender));
		CursorDataPointProperty = DependencyProperty.Register(Names.ElectropherogramPeakCursor_CursorDataPoint, typeof(Point), typeof(ElectropherogramPeakCursor), new FrameworkPropertyMetadata(new Point(0.0, 0.0), FrameworkPropertyMetadataOptions.AffectsRender));
		DataToViewTransformProperty = DependencyProperty.Register(Names.ElectropherogramCursor_DataToViewTransform, typeof(Transform), typeof(ElectropherogramPeakCursor), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		PeakAddModeProperty = DependencyProperty.Register(Names.ElectropherogramPeakCursor_PeakAddMode, typeof(ElectropherogramPeakAddMode), typeof(ElectropherogramPeakCursor), new FrameworkPropertyMetadata(ElectropherogramPeakAddMode.NotEngaged, FrameworkPropertyMetadataOptions.AffectsRender));
		RangeOperationTypeProperty = DependencyProperty.Register(Names.ElectropherogramPeakCursor_RangeOperationType, typeof(ElectropherogramRangeOperationType), typeof(ElectropherogramPeakCursor), new FrameworkPropertyMetadata(ElectropherogramRangeOperationType.AddPeak, FrameworkPropertyMetadataOptions.AffectsRender));
		IsPeakStartSetProperty = DependencyProperty.Register(Names.ElectropherogramPeakCursor_IsPeakStartSet, typeof(bool), typeof(ElectropherogramPeakCursor), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));
		IsPeakEndSetProperty = DependencyProperty.Register(Names.ElectropherogramPeakCursor_IsPeakEndSet, typeof(bool), typeof(ElectropherogramPeakCursor), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));
		PeakCursorValidStateProperty = DependencyProperty.Register(Names.ElectropherogramPeakCursor_PeakCursorValidState, typeof(ElectropherogramPeakCursorValidState), typeof(ElectropherogramPeakCursor), new FrameworkPropertyMetadata(ElectropherogramPeakCursorValidState.ValidPosition, FrameworkPropertyMetadataOptions.AffectsRender));
	}
}

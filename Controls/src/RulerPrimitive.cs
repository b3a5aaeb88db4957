/*
 * Draws crosshair ruler lines over an adorned element that follow the mouse: a horizontal line at
 * the pointer's Y and a vertical line at its X, each optionally capped with small triangles. The
 * constructor subscribes to the element's MouseMove and adds the adorner to the given layer, and
 * Detach undoes both. On each move, AdornedElement_MouseMove turns the margin properties into line
 * endpoints and clamps the horizontal line's Y. DrawRuler then redraws the single DrawingVisual
 * child, pushing a pixel-snapping guideline set first. The pen is rebuilt whenever RulerBrush
 * changes.
 */
#define CODE_ANALYSIS

using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
namespace Welrevia.Controls;

[LicenseProvider(typeof(Controls_License))]
public class RulerPrimitive : Adorner
{
	/// <summary>
	/// Assigns RulerBrushDefault before anything else because RulerBrushProperty's metadata uses it
	/// as its default value.
	/// </summary>
	[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification = "MB: Complex initialization required.")]
	static RulerPrimitive()
	{
		RulerBrushDefault = Brushes.Black;

		RulerBrushProperty = DependencyProperty
			.Register(nameof(RulerBrush), typeof(Brush), typeof(RulerPrimitive),
				new PropertyMetadata(RulerBrushDefault, OnRulerBrushChanged));

		IsVerticalRulerEnabledProperty = DependencyProperty
			.Register(nameof(IsVerticalRulerEnabled), typeof(bool), typeof(RulerPrimitive),
				new PropertyMetadata(true));

		IsHorizontalRulerEnabledProperty = DependencyProperty
			.Register(nameof(IsHorizontalRulerEnabled), typeof(bool), typeof(RulerPrimitive),
				new PropertyMetadata(true));

		DrawOnlyIfMouseWithinMarginAreaProperty = DependencyProperty
			.Register(nameof(DrawOnlyIfMouseWithinMarginArea), typeof(bool), typeof(RulerPrimitive),
				new PropertyMetadata(false));

		// A NaN margin means "use the element's edge". AdornedElement_MouseMove maps NaN to 0 for
		// the left and top margins, and to the render width or height for the right and bottom
		// margins.
		RulerHorizontalMarginLeftProperty = DependencyProperty
			.Register(nameof(RulerHorizontalMarginLeft), typeof(double), typeof(RulerPrimitive),
				new PropertyMetadata(double.NaN));

		RulerHorizontalMarginRightProperty = DependencyProperty
			.Register(nameof(RulerHorizontalMarginRight), typeof(double), typeof(RulerPrimitive),
				new PropertyMetadata(double.NaN));

		// These two limit where the horizontal line's Y may sit, not how long the line is. A value
		// of 0 means no inset from that edge.
		RulerHorizontalTopMarginProperty = DependencyProperty
			.Register(nameof(RulerHorizontalTopMargin), typeof(double), typeof(RulerPrimitive),
				new PropertyMetadata(0D));

		RulerHorizontalBottomMarginProperty = DependencyProperty
			.Register(nameof(RulerHorizontalBottomMargin), typeof(double), typeof(RulerPrimitive),
				new PropertyMetadata(0D));

		RulerVerticalMarginTopProperty = DependencyProperty
			.Register(nameof(RulerVerticalMarginTop), typeof(double), typeof(RulerPrimitive),
				new PropertyMetadata(double.NaN));

		RulerVerticalMarginBottomProperty = DependencyProperty
			.Register(nameof(RulerVerticalMarginBottom), typeof(double), typeof(RulerPrimitive),
				new PropertyMetadata(double.NaN));

		// Builds the triangle geometry once per type, and every instance shares it.
		s_Triange = CreateTriangle();
	}


	/// <summary>
	/// Delegates with the triangles turned off. The license is checked in the delegated constructor
	/// and again here.
	/// </summary>
	public RulerPrimitive(FrameworkElement adornedElement, AdornerLayer adornerLayer) : this(adornedElement,
		adornerLayer, false)
	{
		LicenseManager.Validate(typeof(RulerPrimitive));
	}


	public RulerPrimitive(FrameworkElement adornedElement, AdornerLayer adornerLayer, bool showTriangleEndpoints)
		: base(adornedElement)
	{
		LicenseManager.Validate(typeof(RulerPrimitive));
		// Starts the pen with the default brush, which is also RulerBrush's default.
		// OnRulerBrushChanged replaces the pen once RulerBrush changes.
		m_pen = new Pen(RulerBrushDefault, RulerPenThickness);

		m_AdornerLayer = adornerLayer;
		m_ShowTriangleEndpoints = showTriangleEndpoints;
		// With triangles shown, each line is shortened by 6 at both ends to leave a gap before
		// each triangle. Without triangles the line runs to the endpoints.
		m_TriangleMargin = showTriangleEndpoints ? DefaultTriangleMargin : 0;


		// without this hit test will return adorner and not the adorned
		IsHitTestVisible = false;

		// This DrawingVisual is the adorner's only visual child, reported through
		// VisualChildrenCount and GetVisualChild.
		m_VisualElement = new DrawingVisual();
		AddVisualChild(m_VisualElement);

		// attach event handlers
		adornedElement.MouseMove += AdornedElement_MouseMove;

		// add adorner to the layer
		adornerLayer.Add(this);
	}


	/// <summary>
	///     Gets or sets the color of the ruler.
	/// </summary>
	public Brush RulerBrush
	{
		get => (Brush)GetValue(RulerBrushProperty);
		set => SetValue(RulerBrushProperty, value);
	}

	/// <summary>
	/// Builds a new pen instead of changing the old one. The visible lines keep the old brush until
	/// the next mouse move redraws them.
	/// </summary>
	private static void OnRulerBrushChanged(object sender, DependencyPropertyChangedEventArgs args)
	{
		if (sender is RulerPrimitive rulerPrimitive)
			rulerPrimitive.m_pen = new Pen(rulerPrimitive.RulerBrush, RulerPenThickness);
	}


	public bool IsVerticalRulerEnabled
	{
		get => (bool)GetValue(IsVerticalRulerEnabledProperty);
		set => SetValue(IsVerticalRulerEnabledProperty, value);
	}

	public bool IsHorizontalRulerEnabled
	{
		get => (bool)GetValue(IsHorizontalRulerEnabledProperty);
		set => SetValue(IsHorizontalRulerEnabledProperty, value);
	}

	public bool DrawOnlyIfMouseWithinMarginArea
	{
		get => (bool)GetValue(DrawOnlyIfMouseWithinMarginAreaProperty);
		set => SetValue(DrawOnlyIfMouseWithinMarginAreaProperty, value);
	}

	public double RulerHorizontalMarginLeft
	{
		get => (double)GetValue(RulerHorizontalMarginLeftProperty);
		set => SetValue(RulerHorizontalMarginLeftProperty, value);
	}

	public double RulerHorizontalMarginRight
	{
		get => (double)GetValue(RulerHorizontalMarginRightProperty);
		set => SetValue(RulerHorizontalMarginRightProperty, value);
	}

	public double RulerHorizontalTopMargin
	{
		get => (double)GetValue(RulerHorizontalTopMarginProperty);
		set => SetValue(RulerHorizontalTopMarginProperty, value);
	}

	public double RulerHorizontalBottomMargin
	{
		get => (double)GetValue(RulerHorizontalBottomMarginProperty);
		set => SetValue(RulerHorizontalBottomMarginProperty, value);
	}

	public double RulerVerticalMarginTop
	{
		get => (double)GetValue(RulerVerticalMarginTopProperty);
		set => SetValue(RulerVerticalMarginTopProperty, value);
	}

	public double RulerVerticalMarginBottom
	{
		get => (double)GetValue(RulerVerticalMarginBottomProperty);
		set => SetValue(RulerVerticalMarginBottomProperty, value);
	}


	/// <summary>
	/// Builds an arrowhead pointing along +X. It starts at the tip (5,0) and runs to (0,-5) and
	/// then (0,5). The segments are not stroked, but the fill closes the figure, giving a triangle
	/// 5 wide and 10 tall whose back edge is centred on the origin. Freezing makes the geometry
	/// shareable across instances.
	/// </summary>
	private static PathGeometry CreateTriangle()
	{
		var tmpLineSegment1 = new LineSegment(new Point(0, -5), false);


		tmpLineSegment1.Freeze();


		var tmpLineSegment2 = new LineSegment(new Point(0, 5), false);
		tmpLineSegment2.Freeze();

		var tmpPathFigure = new PathFigure { StartPoint = new Point(5, 0) };


		tmpPathFigure.Segments.Add(tmpLineSegment1);
		tmpPathFigure.Segments.Add(tmpLineSegment2);


		tmpPathFigure.Freeze();


		var tmpPathGeometry = new PathGeometry();
		tmpPathGeometry.Figures.Add(tmpPathFigure);
		tmpPathGeometry.Freeze();
		return tmpPathGeometry;
	}

	/// <summary>
	/// Translate is pushed before rotate, so the triangle turns about its own origin and is then
	/// placed at origin. With angle 0 it points right, 180 left, 90 down and -90 up, so each
	/// triangle points inward toward its line. The two Pops match the two pushes.
	/// </summary>
	private void DrawTriangle(DrawingContext drawingContext, Point origin, double angle)
	{
		if (!m_ShowTriangleEndpoints) return;

		drawingContext.PushTransform(new TranslateTransform(origin.X, origin.Y));
		drawingContext.PushTransform(new RotateTransform(angle));
		drawingContext.DrawGeometry(RulerBrush, null, s_Triange);
		drawingContext.Pop();
		drawingContext.Pop();
	}

	/// <summary>
	/// Example: width 200, left margin NaN and right margin 20 give a horizontal range from 0 to
	/// 180. If the right inset would put the end left of the start, the end is clamped to the
	/// start, which gives a zero-length line.
	/// </summary>
	private void AdornedElement_MouseMove(object sender, MouseEventArgs e)
	{
		double tmpMarginHorizontalLeft;
		if (double.IsNaN(RulerHorizontalMarginLeft))
		{
			tmpMarginHorizontalLeft = 0;
		}
		else
		{
			tmpMarginHorizontalLeft = RulerHorizontalMarginLeft;
		}

		double tmpMarginHorizontalRight;
		if (double.IsNaN(RulerHorizontalMarginRight))
		{
			tmpMarginHorizontalRight = AdornedElement.RenderSize.Width;
		}
		else
		{
			tmpMarginHorizontalRight = AdornedElement.RenderSize.Width - RulerHorizontalMarginRight;
		}

		if (tmpMarginHorizontalRight < tmpMarginHorizontalLeft)
		{
			tmpMarginHorizontalRight = tmpMarginHorizontalLeft;
		}


		// Same resolution along the vertical axis: NaN top becomes 0, NaN bottom becomes the
		// render height, and the bottom is clamped so it never lies above the top.
		double tmpMarginVerticalTop;
		if (double.IsNaN(RulerVerticalMarginTop))
		{
			tmpMarginVerticalTop = 0;
		}
		else
		{
			tmpMarginVerticalTop = RulerVerticalMarginTop;
		}

		double tmpMarginVerticalBottom;
		if (double.IsNaN(RulerVerticalMarginBottom))
		{
			tmpMarginVerticalBottom = AdornedElement.RenderSize.Height;
		}
		else
		{
			tmpMarginVerticalBottom = AdornedElement.RenderSize.Height - RulerVerticalMarginBottom;
		}

		if (tmpMarginVerticalBottom < tmpMarginVerticalTop)
		{
			tmpMarginVerticalBottom = tmpMarginVerticalTop;
		}


		// Clamps only the horizontal line's Y, into the range from RulerHorizontalTopMargin to
		// height minus RulerHorizontalBottomMargin. Example: height 100, margins 10 and 10,
		// pointer Y 95 gives 90. If the two margins overlap, the second check wins.
		var tmpMouseHorizontalY = e.GetPosition(this).Y;
		if (tmpMouseHorizontalY < RulerHorizontalTopMargin)
		{
			tmpMouseHorizontalY = RulerHorizontalTopMargin;
		}

		if (tmpMouseHorizontalY > AdornedElement.RenderSize.Height - RulerHorizontalBottomMargin)
		{
			tmpMouseHorizontalY = AdornedElement.RenderSize.Height - RulerHorizontalBottomMargin;
		}


		var tmpPointStartHorizontal = new Point(tmpMarginHorizontalLeft, tmpMouseHorizontalY);
		var tmpPointEndHorizontal = new Point(tmpMarginHorizontalRight, tmpMouseHorizontalY);
		// The vertical line uses the raw pointer X, which may lie outside the horizontal range.
		// DrawRuler checks for that.
		var tmpPointStartVertical = new Point(e.GetPosition(this).X, tmpMarginVerticalTop);
		var tmpPointEndVertical = new Point(tmpPointStartVertical.X, tmpMarginVerticalBottom);


		DrawRuler(m_pen, tmpPointStartHorizontal, tmpPointEndHorizontal, tmpPointStartVertical, tmpPointEndVertical);
	}

	private void DrawRuler(Pen pen, Point startPointHorizontal, Point endPointHorizontal, Point startPointVertical,
		Point endPointVertical)
	{
		// RenderOpen replaces the visual's earlier content, so a pass that draws nothing clears
		// the ruler.
		using (var drawingContext = m_VisualElement.RenderOpen())
		{
			// Draw a line at the mouse's current location

			var mustDraw = false;
			// In margin-area mode, anything is drawn only when the pointer lies inside the
			// rectangle formed by the resolved horizontal and vertical ranges.
			if (DrawOnlyIfMouseWithinMarginArea)
			{
				if (startPointHorizontal.Y >= startPointVertical.Y &&
					startPointHorizontal.Y <= endPointVertical.Y &&
					startPointVertical.X >= startPointHorizontal.X &&
					startPointVertical.X <= endPointHorizontal.X)
				{
					mustDraw = IsHorizontalRulerEnabled || IsVerticalRulerEnabled;
				}
			}
			else
			{
				mustDraw = IsHorizontalRulerEnabled || IsVerticalRulerEnabled;
			}


			if (mustDraw)
			{
				// Exactly one guideline set is pushed, covering whichever axes are enabled. It is
				// matched by the single Pop after the lines.
				if (IsHorizontalRulerEnabled && IsVerticalRulerEnabled)
					PushGuidelineSetHorizontalAndVertical(drawingContext, startPointHorizontal, startPointVertical);
				else if (IsHorizontalRulerEnabled)
					PushGuidelineSetHorizontal(drawingContext, startPointHorizontal);
				else if (IsVerticalRulerEnabled)
					PushGuidelineSetVertical(drawingContext, startPointVertical);

				// Even outside margin-area mode, each line is drawn only while it crosses the
				// other line's range: the horizontal line needs its Y inside the vertical range.
				if (IsHorizontalRulerEnabled &&
					startPointHorizontal.Y >= startPointVertical.Y &&
					startPointHorizontal.Y <= endPointVertical.Y)
				{
					DrawTriangle(drawingContext, startPointHorizontal, 0);
					DrawTriangle(drawingContext, endPointHorizontal, 180);


					// Example with triangles: a start X of 0, an end X of 180 and a margin of 6
					// draw the line from 6 to 174.
					var tmpPointStart = new Point(startPointHorizontal.X + m_TriangleMargin,
						startPointHorizontal.Y);
					var tmpPointEnd = new Point(endPointHorizontal.X - m_TriangleMargin,
						endPointHorizontal.Y);

					drawingContext.DrawLine(pen, tmpPointStart, tmpPointEnd);
				}

				// The vertical line likewise needs its X inside the horizontal range.
				if (IsVerticalRulerEnabled &&
					startPointVertical.X >= startPointHorizontal.X &&
					startPointVertical.X <= endPointHorizontal.X)
				{
					DrawTriangle(drawingContext, startPointVertical, 90);
					DrawTriangle(drawingContext, endPointVertical, -90);


					var tmpPointStart = new Point(startPointVertical.X,
						startPointVertical.Y + m_TriangleMargin);
					var tmpPointEnd = new Point(endPointVertical.X,
						endPointVertical.Y - m_TriangleMargin);

					drawingContext.DrawLine(pen, tmpPointStart, tmpPointEnd);
				}

				// Pops the guideline set pushed above. That push happens only inside mustDraw,
				// which is why the Pop sits there too.
				drawingContext.Pop();
			}
		}
	}


	private void PushGuidelineSetHorizontal(DrawingContext drawingContext, Point supportPoint)
	{
		// M11 is the device scale along X. At a scale of 1.5, one device pixel is about 0.667
		// units, so the guideline sits about 0.333 units past the line's Y. Placing it half a
		// device pixel off lets WPF snap the line to device pixels.
		var tmpPixelDensity = 1 / PresentationSource.FromVisual(this).CompositionTarget.TransformToDevice.M11;
		var tmpPenDeviceUnit = tmpPixelDensity * 1;
		var halfPenWidth = tmpPenDeviceUnit / 2.0;
		var guidelineSet = new GuidelineSet();
		guidelineSet.GuidelinesY.Add(supportPoint.Y + halfPenWidth);
		drawingContext.PushGuidelineSet(guidelineSet);
	}


	/// <summary>
	/// Same calculation as the horizontal case, but the guideline is added on X for the vertical
	/// line.
	/// </summary>
	private void PushGuidelineSetVertical(DrawingContext drawingContext, Point supportPoint)
	{
		var tmpPixelDensity = 1 / PresentationSource.FromVisual(this).CompositionTarget.TransformToDevice.M11;
		var tmpPenDeviceUnit = tmpPixelDensity * 1;
		var halfPenWidth = tmpPenDeviceUnit / 2.0;
		var guidelineSet = new GuidelineSet();
		guidelineSet.GuidelinesX.Add(supportPoint.X + halfPenWidth);
		drawingContext.PushGuidelineSet(guidelineSet);
	}


	/// <summary>
	/// Puts both guidelines in one set so DrawRuler needs only one Pop.
	/// </summary>
	private void PushGuidelineSetHorizontalAndVertical(DrawingContext drawingContext, Point supportPointHorizontal,
		Point supportPointVertical)
	{
		var tmpPixelDensity = 1 / PresentationSource.FromVisual(this).CompositionTarget.TransformToDevice.M11;
		var tmpPenDeviceUnit = tmpPixelDensity * 1;
		var halfPenWidth = tmpPenDeviceUnit / 2.0;
		var guidelineSet = new GuidelineSet();
		guidelineSet.GuidelinesY.Add(supportPointHorizontal.Y + halfPenWidth);
		guidelineSet.GuidelinesX.Add(supportPointVertical.X + halfPenWidth);
		drawingContext.PushGuidelineSet(guidelineSet);
	}


	/// <summary>
	/// Removes exactly the handler the constructor added and takes this adorner out of the layer it
	/// was added to, so later mouse moves no longer redraw it.
	/// </summary>
	public void Detach()
	{
		// remove event handlers
		AdornedElement.MouseMove -= AdornedElement_MouseMove;


		// remove adorner from the layer
		m_AdornerLayer.Remove(this);
	}

	/// <summary>
	/// Always one child. GetVisualChild ignores index because 0 is the only valid index under this
	/// count.
	/// </summary>
	protected override int VisualChildrenCount => 1;

	protected override Visual GetVisualChild(int index)
	{
		return m_VisualElement;
	}


	// Default brush of the ruler
	internal static readonly Brush RulerBrushDefault;


	// Width of the pen used to draw the ruler line
	internal static readonly double RulerPenThickness = 1;


	// The space between the triangle endpoints and the ruler line
	internal static readonly double DefaultTriangleMargin = 6;


	/// <summary>
	/// The frozen arrowhead built in the static constructor and filled by DrawTriangle.
	/// </summary>
	private static readonly PathGeometry s_Triange;


	// Visual element where everything is drawn.
	private readonly DrawingVisual m_VisualElement;


	// Used to store the current space between the triangle endpoints and the ruler line
	private readonly double m_TriangleMargin;


	// AdornerLayer
	private readonly AdornerLayer m_AdornerLayer;


	/// <summary>
	/// Fixed at construction. When it is false, DrawTriangle returns at once and m_TriangleMargin
	/// is 0.
	/// </summary>
	private readonly bool m_ShowTriangleEndpoints;


	// Pen to draw the ruler line
	private Pen m_pen;


	/// <summary>
	///     RulerBrush Dependency Property
	/// </summary>
	public static readonly DependencyProperty RulerBrushProperty;


	/// <summary>
	///     IsVerticalRulerEnabled Dependency Property
	/// </summary>
	public static readonly DependencyProperty IsVerticalRulerEnabledProperty;


	/// <summary>
	///     IsHorizontalRulerEnabled Dependency Property
	/// </summary>
	public static readonly DependencyProperty IsHorizontalRulerEnabledProperty;


	/// <summary>
	///     Draw Only If Mouse Within Margin Area  Dependency Property
	/// </summary>
	public static readonly DependencyProperty DrawOnlyIfMouseWithinMarginAreaProperty;


	/// <summary>
	/// The left, right, top and bottom range margins default to NaN, meaning the element's edge,
	/// while the two horizontal Y limits default to 0.
	/// </summary>
	public static readonly DependencyProperty RulerHorizontalMarginLeftProperty;
	public static readonly DependencyProperty RulerHorizontalMarginRightProperty;
	public static readonly DependencyProperty RulerHorizontalTopMarginProperty;
	public static readonly DependencyProperty RulerHorizontalBottomMarginProperty;
	public static readonly DependencyProperty RulerVerticalMarginTopProperty;
	public static readonly DependencyProperty RulerVerticalMarginBottomProperty;
}

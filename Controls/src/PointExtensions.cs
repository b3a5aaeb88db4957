/*
 * Extension methods that hand point conversions between screen and data coordinates to a
 * CoordinateTransform. A scalar overload converts a lone x value by pairing it with a zero y.
 */
namespace Welrevia.Controls
{
    /// <summary>
    /// Conversions of points and values between the screen and the data coordinate system.
    /// </summary>
    internal static class PointExtensions
    {
        public static global::System.Windows.Point ScreenToData(this global::System.Windows.Point screenPoint, global::Welrevia.Controls.CoordinateTransform transform)
        {
            return transform.ScreenToData(screenPoint);
        }

        public static global::System.Windows.Point DataToScreen(this global::System.Windows.Point dataPoint, global::Welrevia.Controls.CoordinateTransform transform)
        {
            return transform.DataToScreen(dataPoint);
        }

        public static double DataToScreen(this double xValue, global::Welrevia.Controls.CoordinateTransform transform)
        {
            // The zero y only completes the point, and only the X of the converted point is
            // returned, so the y result is discarded.
            global::System.Windows.Point dataPoint = new global::System.Windows.Point(xValue, 0d);
            return transform.DataToScreen(dataPoint).X;
        }
    }
}

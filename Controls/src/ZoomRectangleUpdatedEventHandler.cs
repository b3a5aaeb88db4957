using System.Diagnostics.CodeAnalysis;

namespace Welrevia.Controls
{
    /// <summary>
    /// ZoomRectangleUpdatedEventHandler delegate
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1003", Justification = "OL: RoutedEvents are defined this way.")]
    public delegate void ZoomRectangleUpdatedEventHandler(object sender, ZoomRectangleUpdatedRoutedEventArgs e);
}

using System.Windows;

namespace Welrevia.Controls
{
    /// <summary>
    /// RoutedEventArgs of the ZoomRectangleUpdated event: the viewport that the user drew a zoom rectangle for.
    /// </summary>
    public class ZoomRectangleUpdatedRoutedEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ZoomRectangleUpdatedRoutedEventArgs"/> class.
        /// </summary>
        /// <param name="routedEvent">The routed event.</param>
        /// <param name="requestedViewport">The requested viewport, in data coordinates.</param>
        public ZoomRectangleUpdatedRoutedEventArgs(RoutedEvent routedEvent, ViewportBoundary requestedViewport)
            : base(routedEvent)
        {
            this.RequestedViewport = requestedViewport;
        }

        /// <summary>
        /// Gets the requested viewport, in data coordinates.
        /// </summary>
        public ViewportBoundary RequestedViewport { get; private set; }
    }
}

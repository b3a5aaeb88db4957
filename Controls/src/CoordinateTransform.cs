using System.Windows;
using System.Windows.Media;

namespace Welrevia.Controls
{
    /// <summary>
    /// Maps the data coordinates of a viewport onto a screen area of a given size and back.
    /// The start of the viewport's x range lies at the left edge, the start of its y range at the bottom edge.
    /// </summary>
    public sealed class CoordinateTransform
    {
        #region Private Fields
        private readonly Matrix dataToScreen;
        private readonly Matrix screenToData;
        #endregion

        #region Constructor(s)
        /// <summary>
        /// Initializes a new instance of the <see cref="CoordinateTransform"/> class.
        /// </summary>
        /// <param name="viewport">The viewport in data coordinates; it must be valid and have an area.</param>
        /// <param name="screenSize">The size of the screen area.</param>
        public CoordinateTransform(ViewportBoundary viewport, Size screenSize)
        {
            double scaleX = screenSize.Width / (viewport.EndX - viewport.StartX);
            double scaleY = screenSize.Height / (viewport.EndY - viewport.StartY);
            this.dataToScreen = new Matrix(scaleX, 0, 0, -scaleY, -viewport.StartX * scaleX, screenSize.Height + viewport.StartY * scaleY);
            this.screenToData = this.dataToScreen;
            this.screenToData.Invert();
        }
        #endregion

        #region Public Properties & Methods
        /// <summary>
        /// Gets the matrix that maps data coordinates to screen coordinates.
        /// </summary>
        public Matrix DataToScreenMatrix
        {
            get { return this.dataToScreen; }
        }

        /// <summary>
        /// Converts a point in data coordinates to screen coordinates.
        /// </summary>
        public Point DataToScreen(Point dataPoint)
        {
            return this.dataToScreen.Transform(dataPoint);
        }

        /// <summary>
        /// Converts a point in screen coordinates to data coordinates.
        /// </summary>
        public Point ScreenToData(Point screenPoint)
        {
            return this.screenToData.Transform(screenPoint);
        }

        /// <summary>
        /// Converts a rectangle in screen coordinates to the viewport it covers in data coordinates.
        /// </summary>
        public ViewportBoundary ScreenToData(Rect screenRect)
        {
            Point first = this.ScreenToData(screenRect.BottomLeft);
            Point second = this.ScreenToData(screenRect.TopRight);
            return new ViewportBoundary(first.X, second.X, first.Y, second.Y);
        }
        #endregion
    }
}

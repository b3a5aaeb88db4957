namespace Welrevia.Infrastructure.Interfaces
{
    using System.Windows;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Renders elements of the user interface into bitmaps.
    /// </summary>
    public interface IBitmapRenderingProvider
    {
        /// <summary>
        /// Renders an element into a bitmap.
        /// </summary>
        /// <param name="frameworkElement">The element.</param>
        /// <param name="width">The width of the bitmap.</param>
        /// <param name="height">The height of the bitmap.</param>
        /// <returns>The bitmap.</returns>
        BitmapSource RenderFrameworkElement(FrameworkElement frameworkElement, int width, int height);
    }
}

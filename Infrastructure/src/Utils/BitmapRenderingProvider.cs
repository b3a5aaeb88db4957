/*
 * Draws a WPF FrameworkElement into a bitmap of a given pixel size for IBitmapRenderingProvider
 * callers. The constructor first validates this type's license.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Welrevia.Infrastructure.Interfaces;
using System.ComponentModel;

namespace Welrevia.Infrastructure.Utils
{    
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class BitmapRenderingProvider : IBitmapRenderingProvider
    {
        #region IBitmapRenderingProvider Members

        /// <summary>
        /// Renders a FrameworkElement into a bitmap.
        /// </summary>
        /// <param name="frameworkElement">FrameworkElement to render.</param>
        /// <returns ><see cref="BitmapSource"/> containing the rendering.</returns>
        public BitmapSource RenderFrameworkElement(FrameworkElement frameworkElement, int width, int height)
        {
            // At 96 DPI one device-independent unit equals one pixel, so width and height serve as
            // both pixel and layout sizes. Pbgra32 stores premultiplied alpha in 32 bits per
            // pixel, and any drawing outside the target area is cut off.
            RenderTargetBitmap rendererbitmap = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
            rendererbitmap.Render(frameworkElement);
            return rendererbitmap;
        }

        #endregion

        public BitmapRenderingProvider()
        {
            System.ComponentModel.LicenseManager.Validate(typeof (BitmapRenderingProvider));


        }
    }
}

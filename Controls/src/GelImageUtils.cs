namespace Welrevia.Controls
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using System.Windows.Shapes;
    using Welrevia.Controls.Resources;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Internationalization;

    [LicenseProvider(typeof(Controls_License))]
    internal static class GelImageUtils
    {
        public static Byte RfuValueToByteValue(
            Double value,
            Double minRfuValue,
            Double maxRfuValue,
            Int32 contrast,
            Int32 noiseCutoff,
            Double gammaValue
            )
        {
            if (maxRfuValue < minRfuValue)
            {
                String e = "GetByteFromRfuValue - maxRfuValue < minRfuValue.";
                throw new ArgumentOutOfRangeException(e, StringFormatter.Format(Messages.GelImageArgumentExceptionMinValueLargerThanMaxValue, minRfuValue, maxRfuValue));
            }

			//Min and max RFU values can fall outside reading range.
			//We should only process colours for the data we have.
			if(value < minRfuValue) 
			{
				value = minRfuValue;
			}

			if(value > maxRfuValue) 
			{    
				value = maxRfuValue;
			}

            Double io = -minRfuValue; //We can have both negative and positive values

            Double rectMinusROI = maxRfuValue - minRfuValue;

            if (rectMinusROI == 0) // Not much of a range
            {
                return 0;
            }

            Double iSpan = (value + io) / rectMinusROI;

            Double thresholdSpan = NoiseCutoffScaleFunction(NormalizeNoiseCutoffValue(noiseCutoff)); // multiplier is 0-1 scale, as iSpan

            // Multiply, apply gain and gamma, convert back to 0-255 bit value.
            Double c = (100 + contrast) / (100.0);
            c *= c;
            if (iSpan < thresholdSpan)
            {
                iSpan = 0;
            }

            iSpan -= 0.5;
            iSpan *= c;
            iSpan += 0.5;

            if (iSpan < 0)
            {
                iSpan = 0;
            }
            if (iSpan > 1)
            {
                iSpan = 1;
            }

            Byte returnValue = Convert.ToByte(iSpan * 255);

            return GetGammaRamp(gammaValue)[returnValue];
        }

		/// <summary>
 		/// Get the color from a RFU value.
		/// </summary>
		/// <param name="viewMode">Mode used to render the values.</param>
		/// <param name="value">The RFU value that shall be calibrated to byte.</param>
		/// <param name="minRfuValue">The minimum in the RFU gap (The 'remove background' slider value)</param>
		/// <param name="maxRfuValue">The maximum red RFU value</param>
		/// <param name="contrast">The contrast applied to the value</param>
		/// <param name="noiseCutoff">The low frequency noise that shall be removed</param>
		/// <param name="gammaValue">The gamma applied to the value</param>
		/// <returns>The color that shall be used.</returns>
		public static Color CalculateColor(
			GelImageViewMode viewMode,
			Double value,
			Double minRfuValue,
			Double maxRfuValue,
			Int32 contrast,
			Int32 noiseCutoff,
            Double gammaValue
		)
		{
			Color returnColor = Colors.Black;

			Byte byteValue = RfuValueToByteValue(value, minRfuValue, maxRfuValue, contrast, noiseCutoff, gammaValue);

			switch (viewMode)
			{
				case GelImageViewMode.Normal:
					byteValue = (Byte)(255 - byteValue);
					returnColor = new Color(){R = byteValue, G = byteValue, B = byteValue, A = 255};
					break;
				case GelImageViewMode.Invert:
					returnColor = new Color(){R = byteValue, G = byteValue, B = byteValue, A = 255};
					break;
				case GelImageViewMode.UV:
					returnColor = Ramp[byteValue];
					break;
				default:
					WelreviaAssertion.Assert(false, Assertions.GelImageArgumentExceptionUnknownViewMode);
					break;
			}

			return returnColor;
		}

        private static Byte[] gammaRampBytes;
        private static Double gammaRampValue;
        /// <summary>
        /// It is more efficient to cache this value, as it is expensive to calculate, when it is unlikely to change
        /// more than rarely.  It is expensive to calculate because Pow is a expensive CPU operation.
        /// 
        /// A relatively expensive solution to calculate the values, but because it's a small array, I didn't
        /// want to experiment with other possibly cheaper solutions.
        /// </summary>
        /// <returns></returns>
        private static Byte[] GetGammaRamp(Double gammaValue)
        {
            if (gammaRampBytes == null || gammaRampValue != gammaValue)
            {
                gammaRampValue = gammaValue;
                Byte[] calculatedGammaRamp = new Byte[256];
                for (int i = 0; i < 256; i++)
                {
                    calculatedGammaRamp[i] = (Byte)Math.Min(255,
                        (int)((255.0 * Math.Pow(i / 255.0, 1.0 / gammaValue)) + 0.5));
                }
                gammaRampBytes = calculatedGammaRamp;
            }

            return gammaRampBytes;
        }

        /// <summary>
        /// Normalized to a 0-1 scale.
        /// </summary>
        /// <param name="noiseCutoffValue"></param>
        /// <returns></returns>
        private static Double NormalizeNoiseCutoffValue(Int32 noiseCutoffValue)
        {
            if (noiseCutoffValue > 100)
            {
                throw new ArgumentException(Messages.GelImageUtils_NoiseCutoffTooHigh);
            }
            if (noiseCutoffValue < 0)
            {
                throw new ArgumentException(Messages.GelImageUtils_NoiseCutoffTooLow);
            }
            return noiseCutoffValue / 100.0;
        }

        /// <summary>
        /// Scales the specified value such that while the input is 0-1, the output is also 0-1,
        /// it's just a quadratic (more steps around zero than around 1)
        /// </summary>
        /// <param name="normalizedNoiseCutoffValue"></param>
        /// <returns></returns>
        private static Double NoiseCutoffScaleFunction(Double normalizedNoiseCutoffValue)
        {
            return (Math.Pow(256, normalizedNoiseCutoffValue) - 1) / (255.0);
        }

		#region Fields

		private static LinearGradientBrush linearGradientBrush = null;
		private static Color[] ramp  = null;

		#endregion Fields

		/// <summary>
		/// Helper method to resolve the color ramp
		/// </summary>
		private static Color[] Ramp
		{
			get
			{
				if (ramp == null)
				{
					ramp = CreateColorRampFromLinearGradientBrush(LinearGradientBrush);
				}
				return ramp;
			}
		}

		private static LinearGradientBrush LinearGradientBrush
		{
			get
			{
				if (linearGradientBrush == null)
				{
					linearGradientBrush = new LinearGradientBrush();
					linearGradientBrush.StartPoint = new Point(0.5, 0);
					linearGradientBrush.EndPoint = new Point(0.5, 1);
					linearGradientBrush.MappingMode = BrushMappingMode.RelativeToBoundingBox;
					linearGradientBrush.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString("#FFDB4932"), 0));
					linearGradientBrush.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString("#FF1F935C"), 0.4));
					linearGradientBrush.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString("#FF419EB0"), 0.75));
					linearGradientBrush.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString("#FF3E4FAC"), 1));
				}
				return linearGradientBrush;
			}
		}

		/// <summary>
		/// Create the color ramp from a <paramref name="linearGradientBrush"/>
		/// </summary>
		/// <param name="linearGradientBrush"></param>
		/// <returns></returns>
		private static Color[] CreateColorRampFromLinearGradientBrush(LinearGradientBrush linearGradientBrush)
		{
			// NOTE: This implementation is NOT the fastest way, but imho the fastest
			// way is to hardcode. This code generates the values.

			// A LinearGradientBrush is the result (a 256*4 array is pre-cached)

			int length = 256;

			// Create a rectangle with a shell to initialize shading
			Rectangle rectangle = new Rectangle();
				rectangle.Width = 1;
				rectangle.Height = length;
				rectangle.Fill = linearGradientBrush;

			// Create a custom container
			Canvas colorRampHost = new Canvas();
				colorRampHost.Background = Brushes.Black;
				colorRampHost.Children.Add(rectangle);

			// Force layout to complete
			Size layoutSize = new Size(1, length);
			colorRampHost.Measure(layoutSize);
			colorRampHost.Arrange(new Rect(layoutSize));
			
			RenderTargetBitmap renderTargetBitmap = new RenderTargetBitmap(1, length, 96, 96, PixelFormats.Pbgra32);
			renderTargetBitmap.Render(colorRampHost);

			PixelFormat pixelFormat = renderTargetBitmap.Format;
			int pBytes = (pixelFormat.BitsPerPixel + 7) / 8;
			byte[] colorData = new byte[pBytes * length];
			renderTargetBitmap.CopyPixels(colorData, pBytes, 0);

			// Make an allocation for the color ramp
			ramp = new Color[length];

			// Convert each pixel to color value in an array
			for (int i = 0; i < length; i++)
			{
				ramp[i] = new Color();
				ramp[i].B = colorData[i * 4];
				ramp[i].G = colorData[i * 4 + 1];
				ramp[i].R = colorData[i * 4 + 2];
				ramp[i].A = colorData[i * 4 + 3];
			}
			return ramp;
		}
    }
}

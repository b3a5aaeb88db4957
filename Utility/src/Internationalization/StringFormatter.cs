namespace Welrevia.Utility.Internationalization
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Formats the texts and numbers that the program shows, in the culture of the program.
    /// </summary>
    public static class StringFormatter
    {
        /// <summary>
        /// The number of decimal places that numbers are shown with.
        /// </summary>
        public const int StandardDecimalPlaces = 2;

        /// <summary>
        /// Gets the culture that the program formats with: the culture of the current thread.
        /// </summary>
        public static CultureInfo WelreviaCultureInfo
        {
            get { return CultureInfo.CurrentCulture; }
        }

        /// <summary>
        /// Replaces the format items of <paramref name="format"/> with the arguments, in the program's culture.
        /// </summary>
        /// <param name="format">The composite format string.</param>
        /// <param name="args">The arguments.</param>
        /// <returns>The formatted text.</returns>
        public static string Format(string format, params object[] args)
        {
            return string.Format(WelreviaCultureInfo, format, args);
        }

        /// <summary>
        /// Formats a number in the program's culture.
        /// </summary>
        /// <param name="unknownText">The text shown when there is no number.</param>
        /// <param name="number">The number.</param>
        /// <returns>The number as text, or <paramref name="unknownText"/> for null or NaN.</returns>
        public static string FormatNumber(string unknownText, double? number)
        {
            if (number == null || double.IsNaN(number.Value))
            {
                return unknownText;
            }

            return number.Value.ToString(WelreviaCultureInfo);
        }

        /// <summary>
        /// Formats a number with the standard number of decimal places, in the program's culture.
        /// </summary>
        /// <param name="value">The number.</param>
        /// <returns>The number as text.</returns>
        public static string FormatDoubleWithStandardDecimalPlaces(double value)
        {
            return value.ToString("F" + StandardDecimalPlaces, WelreviaCultureInfo);
        }
    }
}

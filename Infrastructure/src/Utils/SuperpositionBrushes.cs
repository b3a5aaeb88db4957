namespace Welrevia.Infrastructure.Utils
{
    using System.Collections.Generic;
    using System.Windows.Media;

    /// <summary>
    /// The colours that tell the superposed electropherograms of a run apart, used in turn.
    /// </summary>
    public static class SuperpositionBrushes
    {
        private static readonly SolidColorBrush[] SuperpositionColors =
        {
            CreateBrush(Colors.Blue), CreateBrush(Colors.Red), CreateBrush(Colors.Green), CreateBrush(Colors.DarkOrange),
            CreateBrush(Colors.Purple), CreateBrush(Colors.Teal), CreateBrush(Colors.Brown), CreateBrush(Colors.Magenta)
        };

        /// <summary>
        /// Gets the brushes, in the order they are used.
        /// </summary>
        public static IEnumerable<SolidColorBrush> Brushes
        {
            get { return SuperpositionColors; }
        }

        private static SolidColorBrush CreateBrush(Color color)
        {
            SolidColorBrush brush = new SolidColorBrush(color);
            brush.Freeze();
            return brush;
        }
    }
}

/*
 * Shows a text box whose background becomes a two-part warning image once the text is longer than
 * MaximalLength, which the constructor sets to 30. Text edits, cursor queries and key releases
 * each recompute BackgroundEdge, the x position where the first character past the limit starts. A
 * change of that edge drops the cached warning brush and invalidates the visual. OnRender then
 * uses either the warning brush, rebuilt on demand from NormalBackgroundColor and
 * ErrorBackgroundColor, or a shared white brush when the text fits.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Color = System.Drawing.Color;

namespace Welrevia.Controls
{
    [LicenseProvider(typeof(Controls_License))]
    public class BackgrTextBox : TextBox, INotifyPropertyChanged
    {
        /// <summary>
        /// Cached warning brush; null means it must be rebuilt from the current size, edge and
        /// colors the next time the text is over the limit at render.
        /// </summary>
        private System.Windows.Media.ImageBrush m_WarningBackground;
        /// <summary>
        /// Pixel x offset inside the control where the error color starts, or 0 when the text fits.
        /// </summary>
        private int m_BackgroundEdge;
        /// <summary>
        /// These static colors are shared by all instances, and each constructor rewrites them
        /// before copying them into the instance properties.
        /// </summary>
        private static Color m_NormalBackgroundColor;
        private static Color m_ErrorBackgroundColor;
        /// <summary>
        /// White brush used whenever the text fits, created once in the static constructor.
        /// </summary>
        private static System.Windows.Media.Brush m_ReadOnlyBackground;


        /// <summary>
        /// The converters come from the type of the static fields, System.Drawing.Color, so the
        /// strings are parsed as a hex ARGB value and a named color. The dependency property
        /// defaults were registered while these static fields still held default Color values, so
        /// assigning both colors here gives each instance usable local values.
        /// </summary>
        public BackgrTextBox()
        {
            System.ComponentModel.LicenseManager.Validate(typeof(BackgrTextBox));
            this.MaximalLength = 30;
            TypeConverter normalConverter = TypeDescriptor.GetConverter(m_NormalBackgroundColor);
            TypeConverter errorConverter = TypeDescriptor.GetConverter(m_ErrorBackgroundColor);
            m_NormalBackgroundColor = (Color)normalConverter.ConvertFromString("#FFFFFFFF");
            m_ErrorBackgroundColor = (Color)errorConverter.ConvertFromString("LightPink");
            this.NormalBackgroundColor = m_NormalBackgroundColor;
            this.ErrorBackgroundColor = m_ErrorBackgroundColor;
        }


        /// <summary>
        /// Builds the warning brush lazily as a bitmap the size of the control in whole pixels.
        /// Columns left of m_BackgroundEdge get NormalBackgroundColor and the rest get
        /// ErrorBackgroundColor. With an edge of 120 on a 200 pixel wide box, columns 0 to 119 are
        /// normal and 120 to 199 are error; an edge of 0 makes the whole image the error color. The
        /// bitmap is encoded as PNG into memory and loaded into a BitmapImage, because a
        /// System.Drawing bitmap cannot serve as a WPF image source directly.
        /// </summary>
        private System.Windows.Media.Brush GetWarningBackground()
        {
            if (this.m_WarningBackground == null)
            {
                System.Windows.Media.Imaging.BitmapImage bitmapImage = new System.Windows.Media.Imaging.BitmapImage();
                System.Windows.Media.ImageBrush imageBrush = new ImageBrush();
                Bitmap bitmap = new Bitmap((int)this.ActualWidth, (int)this.ActualHeight);
                for (int x = 0; x < bitmap.Width; x++)
                {
                    for (int y = 0; y < bitmap.Height; y++)
                        bitmap.SetPixel(x, y,
                            (this.m_BackgroundEdge > 0 && x < this.m_BackgroundEdge) ? this.NormalBackgroundColor : this.ErrorBackgroundColor);
                }

                bitmapImage.BeginInit();
                System.IO.Stream stream = new MemoryStream();
                bitmap.Save(stream, ImageFormat.Png);
                // The stream must be rewound after saving, otherwise the decoder would start
                // reading at its end.
                stream.Position = 0;
                bitmapImage.StreamSource = stream;
                bitmapImage.EndInit();

                imageBrush.ImageSource = bitmapImage;
                this.m_WarningBackground = imageBrush;
            }

            return this.m_WarningBackground;
        }

        /// <summary>
        /// Chooses the background just before drawing: the warning brush while the text exceeds
        /// MaximalLength, otherwise the shared white brush. BackgroundEdge changes call
        /// InvalidateVisual, which leads back here.
        /// </summary>
        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
            this.Background = (this.Text.Length > this.MaximalLength) ? this.GetWarningBackground() : m_ReadOnlyBackground;
            base.OnRender(drawingContext);
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            this.RecalculateBackgroundEdge();
        }

        /// <summary>
        /// Sets the edge to the left x of the character at index MaximalLength, the first one over
        /// the limit, truncated to int; when the text fits the edge is 0. For a limit of 30 and 35
        /// characters where character 30 starts at 182.6, the edge becomes 182.
        /// </summary>
        private void RecalculateBackgroundEdge()
        {
            this.BackgroundEdge = this.Text.Length > this.MaximalLength ? (int)this.GetRectFromCharacterIndex(this.MaximalLength).Left : 0;
        }

        /// <summary>
        /// Recomputes the edge on cursor queries as well as on text edits. The BackgroundEdge
        /// setter ignores an unchanged value, so these frequent calls rebuild nothing unless the
        /// character position has moved.
        /// </summary>
        protected override void OnQueryCursor(QueryCursorEventArgs e)
        {
            base.OnQueryCursor(e);
            this.RecalculateBackgroundEdge();
        }

        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
            base.OnPreviewKeyUp(e);
            this.RecalculateBackgroundEdge();
        }
        public int MaximalLength
        {
            get
            {
                return (int)this.GetValue(MaximalLengthProperty);
            }
            set
            {
                this.SetValue(MaximalLengthProperty, value);
            }
        }

        /// <summary>
        /// The registered default is 0; the constructor raises it to 30 on each instance.
        /// </summary>
        public static readonly DependencyProperty MaximalLengthProperty = DependencyProperty.Register("MaximalLength", typeof(int), typeof(BackgrTextBox), new PropertyMetadata(0));

        public Color NormalBackgroundColor
        {
            get
            {
                return (Color)this.GetValue(NormalBackgroundColorProperty);
            }
            set
            {
                this.SetValue(NormalBackgroundColorProperty, value);
            }
        }
        public static readonly DependencyProperty NormalBackgroundColorProperty = DependencyProperty.Register("NormalBackgroundColor", typeof(Color), typeof(BackgrTextBox), new FrameworkPropertyMetadata(m_NormalBackgroundColor));

        public Color ErrorBackgroundColor
        {
            get
            {
                return (Color)this.GetValue(ErrorBackgroundColorProperty);
            }
            set
            {
                this.SetValue(ErrorBackgroundColorProperty, value);
            }
        }       
        public static readonly DependencyProperty ErrorBackgroundColorProperty = DependencyProperty.Register("ErrorBackgroundColor", typeof(Color), typeof(BackgrTextBox), new FrameworkPropertyMetadata(m_ErrorBackgroundColor));

        /// <summary>
        /// Setting a different value drops the cached warning brush so it is rebuilt with the new
        /// edge, requests a new render, measure and arrange, and raises PropertyChanged. Setting
        /// the same value does nothing.
        /// </summary>
        public int BackgroundEdge
        {
            get
            {
                return this.m_BackgroundEdge;
            }
            set
            {
                if (this.m_BackgroundEdge != value)
                {
                    this.m_BackgroundEdge = value;
                    this.m_WarningBackground = null;
                    this.InvalidateVisual();
                    this.InvalidateMeasure();
                    this.InvalidateArrange();
                    this.OnPropertyChanged("BackgroundEdge");
                }
            }
        }

        private PropertyChangedEventHandler m_PropertyChanged;
        /// <summary>
        /// Handlers are combined and removed without a lock. Each accessor reads the field, builds
        /// the new delegate and swaps it in with CompareExchange, retrying if another thread
        /// replaced the field in between.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler previous;
                PropertyChangedEventHandler current = this.m_PropertyChanged;

                do
                {
                    previous = current;
                    PropertyChangedEventHandler combined = (PropertyChangedEventHandler)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref this.m_PropertyChanged, combined, previous);
                } while (current != previous);
            }
            remove
            {
                PropertyChangedEventHandler previous;
                PropertyChangedEventHandler current = this.m_PropertyChanged;
                do
                {
                    previous = current;
                    PropertyChangedEventHandler reduced = (PropertyChangedEventHandler)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.m_PropertyChanged, reduced, previous);
                } while (current != previous);
            }
        }

        /// <summary>
        /// Raises PropertyChanged for the named property on the calling thread; nothing happens
        /// when no handler is attached.
        /// </summary>
        protected void OnPropertyChanged(string property)
        {
            if (this.m_PropertyChanged != null)
                this.m_PropertyChanged(this, new PropertyChangedEventArgs(property));
        }


        /// <summary>
        /// Creates the shared white brush once, before any instance is built.
        /// </summary>
        static BackgrTextBox()
        {
            m_ReadOnlyBackground = new SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("White"));
        }
    }
}

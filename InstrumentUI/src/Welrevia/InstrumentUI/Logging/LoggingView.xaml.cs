/*
 * Shows log messages from its view model as runs in one paragraph of a rich text box, keeping at
 * most 10000 of them. When the data context changes, the view moves its PropertyChanged
 * subscription from the old view model to the new one. Each non-empty "LastLogMessageReceived"
 * adds a run and drops the oldest run once the limit is passed. An empty message, or the Clear
 * menu item, empties the paragraph and resets the line counter.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Welrevia.InstrumentUI.Licensing;

using Welrevia.Infrastructure.BaseClasses;

namespace Welrevia.InstrumentUI.Logging
{
    /// <summary>
    /// View for logging.
    /// </summary>
    [System.ComponentModel.LicenseProvider(typeof(ComponentLicenseProvider))]
    public partial class LoggingView : WelreviaViewBase, ILoggingView
    {
        // Limit log to 10000 lines
        private const int MAX_LINES = 10 * 1000;
        
        /// <summary>
        /// Counts the runs now in _paragraph and must stay equal to that count, so that each trim
        /// removes exactly the one surplus run.
        /// </summary>
        private long _numberOfLines;
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public LoggingView()
        {
            // This view requires a valid license.
            LicenseManager.Validate(typeof(LoggingView));

            BeforeInitialize();
            InitializeComponent();
            AfterInitialize();

            DataContextChanged += LoggingView_DataContextChanged;
        }

        /// <summary>
        /// Event handler for DataContextChanged events.
        /// </summary>
        /// <param name="sender">Associated sender.</param>
        /// <param name="e">Event arguments.</param>
        void LoggingView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Unhooking the old view model stops it from still adding lines to this view after it
            // has been replaced.
            if (e.OldValue is INotifyPropertyChanged)
                ((INotifyPropertyChanged)e.OldValue).PropertyChanged -= ViewModel_PropertyChanged;
            if (e.NewValue is INotifyPropertyChanged)
                ((INotifyPropertyChanged)e.NewValue).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(ViewModel_PropertyChanged);
        }

        /// <summary>
        /// View model property changed.
        /// </summary>
        /// <param name="sender">Associated sender.</param>
        /// <param name="e">Event arguments.</param>
        void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "LastLogMessageReceived")
            {
                if (DataContext != null)
                {
                    // A null or empty message means reset, not a line.
                    if (!string.IsNullOrEmpty((DataContext as LoggingViewModel).LastLogMessageReceived))
                    {
                        _numberOfLines++;
                        // Example: with 10000 runs, the next message raises the count to 10001,
                        // the first run is removed and the count goes back to 10000 before the new
                        // run is added.
                        if (_numberOfLines > MAX_LINES)
                        {
                            // Erase first line
                            _paragraph.Inlines.Remove(_paragraph.Inlines.FirstInline);
                            _numberOfLines--;
                        }
                        // The scroll state is read before the run is added, because adding it
                        // makes ExtentHeight larger.
                        var offset = rtbLoggingOutput.VerticalOffset; ;
                        var viewPortHeight = rtbLoggingOutput.ViewportHeight;
                        var extentHeight = rtbLoggingOutput.ExtentHeight;

                        _paragraph.Inlines.Add(new Run((DataContext as LoggingViewModel).LastLogMessageReceived));

                        // The view follows new lines only if it was at the bottom or all content
                        // fitted: offset 400 plus viewport 200 equal to extent 600 scrolls, while
                        // offset 100 keeps the reader's place.
                        if (offset + viewPortHeight == extentHeight ||
                            (offset == 0 && viewPortHeight >= extentHeight))
                        {
                            // Auto scroll to end
                            rtbLoggingOutput.ScrollToEnd();
                        }
                    }
                    else
                    {
                        // Reset
                        _numberOfLines = 0;
                        _paragraph.Inlines.Clear();
                    }
                }
            }

        }

        /// <summary>
        /// Event handler for clearing log window.
        /// </summary>
        /// <param name="sender">Associated sender.</param>
        /// <param name="e">Event arguments.</param>
        private void MenuItemClear_Click(object sender, RoutedEventArgs e)
        {
            // The counter and the paragraph are reset together, so the limit check stays correct.
            _numberOfLines = 0;
            _paragraph.Inlines.Clear();
        }
    }
}

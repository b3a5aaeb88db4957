namespace Welrevia.Shell
{
    using System.Collections.Specialized;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using Microsoft.Practices.Composite.Regions;

    /// <summary>
    /// The shell window: each region the view models name is hosted by a content control that shows the
    /// region's last activated view.
    /// </summary>
    public partial class ShellWindow : Window
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShellWindow"/> class.
        /// </summary>
        /// <param name="regionManager">The region manager.</param>
        public ShellWindow(IRegionManager regionManager)
        {
            this.InitializeComponent();
            foreach (string regionName in RegionLayout.Names)
            {
                ContentControl host = new ContentControl();
                this.RegionGrid.Children.Add(host);
                Host(host, regionManager.Regions[regionName]);
            }
        }

        /// <summary>
        /// Shows the region's last active view in the host.
        /// </summary>
        private static void Host(ContentControl host, IRegion region)
        {
            NotifyCollectionChangedEventHandler update = (sender, e) => host.Content = region.ActiveViews.LastOrDefault();
            region.ActiveViews.CollectionChanged += update;
            update(null, null);
        }
    }
}

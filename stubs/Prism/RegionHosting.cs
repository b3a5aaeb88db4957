// Stand-in for the attached properties of Prism 2's presentation RegionManager, which no registry serves: a control
// that names a region in XAML (RegionManager.RegionName) hosts that region of the region manager set on it or on one
// of its ancestors (RegionManager.RegionManager, inherited down the tree). A content control shows the region's last
// activated view (a view added is activated when none is active; a view removed is not brought back); an items control
// lists all its views.
namespace Microsoft.Practices.Composite.Presentation.Regions
{
    using System.Collections.Specialized;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using Microsoft.Practices.Composite.Regions;

    /// <summary>The attached properties that declare regions in XAML.</summary>
    public static class RegionManager
    {
        /// <summary>The name of the region the control hosts.</summary>
        public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
            "RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(null, OnHostChanged));

        /// <summary>The region manager whose regions the control and its descendants host.</summary>
        public static readonly DependencyProperty RegionManagerProperty = DependencyProperty.RegisterAttached(
            "RegionManager", typeof(IRegionManager), typeof(RegionManager), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, OnHostChanged));

        private static readonly DependencyProperty HostedRegionProperty = DependencyProperty.RegisterAttached(
            "HostedRegion", typeof(IRegion), typeof(RegionManager), new PropertyMetadata(null));

        /// <summary>Gets the name of the region the control hosts.</summary>
        public static string GetRegionName(DependencyObject element)
        {
            return (string)element.GetValue(RegionNameProperty);
        }

        /// <summary>Sets the name of the region the control hosts.</summary>
        public static void SetRegionName(DependencyObject element, string value)
        {
            element.SetValue(RegionNameProperty, value);
        }

        /// <summary>Gets the region manager of the element.</summary>
        public static IRegionManager GetRegionManager(DependencyObject element)
        {
            return (IRegionManager)element.GetValue(RegionManagerProperty);
        }

        /// <summary>Sets the region manager of the element and its descendants.</summary>
        public static void SetRegionManager(DependencyObject element, IRegionManager value)
        {
            element.SetValue(RegionManagerProperty, value);
        }

        private static void OnHostChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            string regionName = GetRegionName(element);
            IRegionManager regionManager = GetRegionManager(element);
            if (regionName == null || regionManager == null || element.GetValue(HostedRegionProperty) != null)
            {
                return;
            }

            IRegion region = regionManager.Regions[regionName];
            element.SetValue(HostedRegionProperty, region);
            ItemsControl items = element as ItemsControl;
            if (items != null)
            {
                items.ItemsSource = region.Views;
                return;
            }

            ContentControl host = (ContentControl)element;
            NotifyCollectionChangedEventHandler update = (sender, args) =>
            {
                if (!region.ActiveViews.Any() && region.Views.Any() && (args == null || args.Action == NotifyCollectionChangedAction.Add))
                {
                    region.Activate(args == null ? region.Views.First() : args.NewItems[0]);
                }

                host.Content = region.ActiveViews.LastOrDefault();
            };
            region.Views.CollectionChanged += update;
            region.ActiveViews.CollectionChanged += update;
            update(null, null);
        }
    }
}

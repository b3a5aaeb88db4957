// Stand-in for the Prism 2 (CompositeWPF) region manager, which no registry serves: named regions that
// hold views, activate and deactivate them and tell their host (the Shell) through collection changes.
namespace Microsoft.Practices.Composite.Regions
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;

    /// <summary>A read-only, observable collection of views.</summary>
    public interface IViewsCollection : IEnumerable<object>, INotifyCollectionChanged
    {
        /// <summary>Tells whether the view is in the collection.</summary>
        bool Contains(object value);
    }

    /// <summary>A named place that shows views.</summary>
    public interface IRegion
    {
        /// <summary>Gets or sets the name of the region.</summary>
        string Name { get; set; }

        /// <summary>Gets all views of the region.</summary>
        IViewsCollection Views { get; }

        /// <summary>Gets the active views of the region.</summary>
        IViewsCollection ActiveViews { get; }

        /// <summary>Gets or sets the region manager that holds the region.</summary>
        IRegionManager RegionManager { get; set; }

        /// <summary>Adds a view.</summary>
        IRegionManager Add(object view);

        /// <summary>Adds a view under a name.</summary>
        IRegionManager Add(object view, string viewName);

        /// <summary>Removes a view.</summary>
        void Remove(object view);

        /// <summary>Activates a view, adding it first when needed.</summary>
        void Activate(object view);

        /// <summary>Deactivates a view.</summary>
        void Deactivate(object view);

        /// <summary>Gets the view added under the name, or null.</summary>
        object GetView(string viewName);
    }

    /// <summary>The regions of a region manager.</summary>
    public interface IRegionCollection : IEnumerable<IRegion>
    {
        /// <summary>Gets the region with the name.</summary>
        IRegion this[string regionName] { get; }

        /// <summary>Adds a region.</summary>
        void Add(IRegion region);

        /// <summary>Removes the region with the name.</summary>
        bool Remove(string regionName);

        /// <summary>Tells whether a region with the name exists.</summary>
        bool ContainsRegionWithName(string regionName);
    }

    /// <summary>Holds the regions of the application.</summary>
    public interface IRegionManager
    {
        /// <summary>Gets the regions.</summary>
        IRegionCollection Regions { get; }

        /// <summary>Registers a view that is put into the region when the region exists.</summary>
        IRegionManager RegisterViewWithRegion(string regionName, Func<object> getContentDelegate);
    }

    /// <summary>An observable collection of views.</summary>
    public class ViewsCollection : ObservableCollection<object>, IViewsCollection
    {
    }

    /// <summary>A region whose views are activated and deactivated independently.</summary>
    public class Region : IRegion
    {
        private readonly ViewsCollection views = new ViewsCollection();
        private readonly ViewsCollection activeViews = new ViewsCollection();
        private readonly Dictionary<string, object> namedViews = new Dictionary<string, object>();

        /// <inheritdoc />
        public string Name { get; set; }

        /// <inheritdoc />
        public IViewsCollection Views
        {
            get { return this.views; }
        }

        /// <inheritdoc />
        public IViewsCollection ActiveViews
        {
            get { return this.activeViews; }
        }

        /// <inheritdoc />
        public IRegionManager RegionManager { get; set; }

        /// <inheritdoc />
        public IRegionManager Add(object view)
        {
            return this.Add(view, null);
        }

        /// <inheritdoc />
        public IRegionManager Add(object view, string viewName)
        {
            if (this.views.Contains(view))
            {
                throw new InvalidOperationException("The view is already in the region.");
            }

            if (viewName != null)
            {
                this.namedViews.Add(viewName, view);
            }

            this.views.Add(view);
            return this.RegionManager;
        }

        /// <inheritdoc />
        public void Remove(object view)
        {
            if (!this.views.Contains(view))
            {
                throw new ArgumentException("The view is not in the region.", "view");
            }

            this.activeViews.Remove(view);
            this.views.Remove(view);
            foreach (string name in this.namedViews.Where(pair => pair.Value == view).Select(pair => pair.Key).ToList())
            {
                this.namedViews.Remove(name);
            }
        }

        /// <inheritdoc />
        public void Activate(object view)
        {
            if (!this.views.Contains(view))
            {
                this.views.Add(view);
            }

            if (!this.activeViews.Contains(view))
            {
                this.activeViews.Add(view);
            }
        }

        /// <inheritdoc />
        public void Deactivate(object view)
        {
            this.activeViews.Remove(view);
        }

        /// <inheritdoc />
        public object GetView(string viewName)
        {
            object view;
            return this.namedViews.TryGetValue(viewName, out view) ? view : null;
        }
    }

    /// <summary>Holds the regions; a region is created the first time its name is asked for.</summary>
    public class RegionManager : IRegionManager
    {
        private readonly RegionCollection regions;
        private readonly Dictionary<string, List<Func<object>>> registrations = new Dictionary<string, List<Func<object>>>();

        /// <summary>Initializes a new instance of the <see cref="RegionManager"/> class.</summary>
        public RegionManager()
        {
            this.regions = new RegionCollection(this);
        }

        /// <inheritdoc />
        public IRegionCollection Regions
        {
            get { return this.regions; }
        }

        /// <inheritdoc />
        public IRegionManager RegisterViewWithRegion(string regionName, Func<object> getContentDelegate)
        {
            if (this.regions.ContainsRegionWithName(regionName))
            {
                this.regions[regionName].Add(getContentDelegate());
            }
            else
            {
                List<Func<object>> list;
                if (!this.registrations.TryGetValue(regionName, out list))
                {
                    list = new List<Func<object>>();
                    this.registrations.Add(regionName, list);
                }

                list.Add(getContentDelegate);
            }

            return this;
        }

        private void OnRegionAdded(IRegion region)
        {
            List<Func<object>> list;
            if (this.registrations.TryGetValue(region.Name, out list))
            {
                this.registrations.Remove(region.Name);
                foreach (Func<object> getContent in list)
                {
                    region.Add(getContent());
                }
            }
        }

        private class RegionCollection : IRegionCollection
        {
            private readonly RegionManager owner;
            private readonly Dictionary<string, IRegion> regions = new Dictionary<string, IRegion>();

            public RegionCollection(RegionManager owner)
            {
                this.owner = owner;
            }

            public IRegion this[string regionName]
            {
                get
                {
                    IRegion region;
                    if (!this.regions.TryGetValue(regionName, out region))
                    {
                        region = new Region { Name = regionName };
                        this.Add(region);
                    }

                    return region;
                }
            }

            public void Add(IRegion region)
            {
                if (region.Name == null)
                {
                    throw new InvalidOperationException("A region needs a name.");
                }

                this.regions.Add(region.Name, region);
                region.RegionManager = this.owner;
                this.owner.OnRegionAdded(region);
            }

            public bool Remove(string regionName)
            {
                return this.regions.Remove(regionName);
            }

            public bool ContainsRegionWithName(string regionName)
            {
                return this.regions.ContainsKey(regionName);
            }

            public IEnumerator<IRegion> GetEnumerator()
            {
                return this.regions.Values.GetEnumerator();
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }
        }
    }
}

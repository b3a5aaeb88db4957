namespace Welrevia.Shell
{
    using System.Windows;
    using Microsoft.Practices.Composite.Regions;
    using Welrevia.Infrastructure.Interfaces;
    using RegionHosting = Microsoft.Practices.Composite.Presentation.Regions.RegionManager;

    /// <summary>
    /// The shell window: the menu of the global commands and the active environment, with the regions its XAML
    /// names in front (the dialog and popup dialog regions).
    /// </summary>
    public partial class ShellWindow : Window, IShellView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShellWindow"/> class.
        /// </summary>
        /// <param name="regionManager">The region manager whose regions the window hosts.</param>
        public ShellWindow(IRegionManager regionManager)
        {
            this.InitializeComponent();
            RegionHosting.SetRegionManager(this, regionManager);
        }

        /// <summary>
        /// Gets or sets the view model, which is the window's data context.
        /// </summary>
        public IViewModel ViewModel
        {
            get { return (IViewModel)this.DataContext; }
            set { this.DataContext = value; }
        }
    }
}

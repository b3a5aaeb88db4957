namespace Welrevia.Shell
{
    using System.Windows;
    using Microsoft.Practices.Composite.Regions;
    using RegionHosting = Microsoft.Practices.Composite.Presentation.Regions.RegionManager;

    /// <summary>
    /// The shell window: hosts the regions its XAML names, in front the dialog and popup dialog regions.
    /// </summary>
    public partial class ShellWindow : Window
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
    }
}

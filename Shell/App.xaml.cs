namespace Welrevia.Shell
{
    using System.ComponentModel;
    using System.Windows;
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Composite.Regions;
    using Unity;
    using Welrevia.Controls;

    /// <summary>
    /// The program's start: creates the Unity container, registers the Prism services, the service classes and
    /// the modules of the parts, initialises the modules and shows the shell window; then the system settings are
    /// applied and the user logs on (closed without a log-on, the program ends). Without a licence the licensed
    /// constructors refuse and the program stops with the licence message.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Builds the program, shows the shell window and logs the user on.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            try
            {
                this.ApplyTheme();
                IUnityContainer container = new UnityContainer();
                Modules.RegisterServices(container, this.Dispatcher);

                foreach (IModule module in Modules.Create(container))
                {
                    module.Initialize();
                }

                ShellWindow shell = new ShellWindow(container.Resolve<IRegionManager>());
                container.RegisterInstance<IShellView>(shell);
                ShellViewModel shellViewModel = container.Resolve<ShellViewModel>();
                this.MainWindow = shell;
                shell.Show();
                if (!shellViewModel.Start())
                {
                    this.Shutdown();
                }
            }
            catch (LicenseException ex)
            {
                MessageBox.Show(ex.Message, "Welrevia", MessageBoxButton.OK, MessageBoxImage.Stop);
                this.Shutdown(1);
            }
        }
    }
}

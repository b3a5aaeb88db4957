namespace Welrevia.Shell
{
    using System.ComponentModel;
    using System.Windows;
    using CommonServiceLocator;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Logging;
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Composite.Regions;
    using Unity;
    using Unity.Lifetime;
    using Unity.ServiceLocation;
    using Welrevia.Controls;
    using Welrevia.Utility.Logging;
    using Welrevia.Utility.Wrappers;

    /// <summary>
    /// The program's start: creates the Unity container, registers the Prism services, the service classes and
    /// the modules of the parts, initialises the modules and shows the shell window. Without a licence the
    /// licensed constructors refuse and the program stops with the licence message.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Builds the program and shows the shell window.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            try
            {
                this.ApplyTheme();
                IUnityContainer container = new UnityContainer();
                container.RegisterInstance<IUnityContainer>(container);
                ServiceLocator.SetLocatorProvider(() => new UnityServiceLocator(container));

                container.RegisterType<IEventAggregator, EventAggregator>(new ContainerControlledLifetimeManager());
                container.RegisterType<IRegionManager, RegionManager>(new ContainerControlledLifetimeManager());
                container.RegisterInstance<IWelreviaDispatcher>(new WelreviaDispatcher(this.Dispatcher));
                EnterpriseLibraryLoggerAdapter logger = new EnterpriseLibraryLoggerAdapter();
                container.RegisterInstance<ILoggerFacade>(logger);
                container.RegisterInstance<IWelreviaLoggerFacade>(logger);

                foreach (IModule module in Modules.Create(container))
                {
                    module.Initialize();
                }

                ShellWindow shell = new ShellWindow(container.Resolve<IRegionManager>());
                this.MainWindow = shell;
                shell.Show();
            }
            catch (LicenseException ex)
            {
                MessageBox.Show(ex.Message, "Welrevia", MessageBoxButton.OK, MessageBoxImage.Stop);
                this.Shutdown(1);
            }
        }
    }
}

namespace Welrevia.Shell
{
    using System.Collections.Generic;
    using System.Windows.Threading;
    using CommonServiceLocator;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Logging;
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Composite.Regions;
    using Unity;
    using Unity.Lifetime;
    using Unity.ServiceLocation;
    using Welrevia.CommonServices.Analysis;
    using Welrevia.ConfigurationUI;
    using Welrevia.CommonServices.Persistence;
    using Welrevia.CommonServices.Process;
    using Welrevia.CommonServices.RecentlyUsed;
    using Welrevia.CommonServices.Sample;
    using Welrevia.CommonServices.Session;
    using Welrevia.CommonServices.Settings;
    using Welrevia.CommonServices.Users;
    using Welrevia.Infrastructure;
    using Welrevia.Infrastructure.Interfaces.Analysis;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.Process;
    using Welrevia.Infrastructure.Interfaces.Sample;
    using Welrevia.ProcessUI;
    using Welrevia.Profile;
    using Welrevia.Utility.Logging;
    using Welrevia.Utility.Persistence;
    using Welrevia.Utility.Wrappers;
    using Welrevia.Instrument;
    using Welrevia.InstrumentUI;

    /// <summary>
    /// The services and the modules of the parts, in the order they are initialised.
    /// </summary>
    public static class Modules
    {
        /// <summary>
        /// Registers the container itself (also as the service locator), the Prism services, the dispatcher,
        /// the logger and the service classes.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="dispatcher">The dispatcher of the UI thread.</param>
        public static void RegisterServices(IUnityContainer container, Dispatcher dispatcher)
        {
            container.RegisterInstance<IUnityContainer>(container);
            ServiceLocator.SetLocatorProvider(() => new UnityServiceLocator(container));

            container.RegisterType<IEventAggregator, EventAggregator>(new ContainerControlledLifetimeManager());
            container.RegisterType<IRegionManager, RegionManager>(new ContainerControlledLifetimeManager());
            container.RegisterInstance<IWelreviaDispatcher>(new WelreviaDispatcher(dispatcher));
            container.RegisterType<IWelreviaDispatcherTimer, WelreviaDispatcherTimer>();
            EnterpriseLibraryLoggerAdapter logger = new EnterpriseLibraryLoggerAdapter();
            container.RegisterInstance<ILoggerFacade>(logger);
            container.RegisterInstance<IWelreviaLoggerFacade>(logger);
            container.RegisterInstance(logger);

            container.RegisterType<PersistenceService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPersistenceService, PersistenceService>();
            container.RegisterType<IFileIntegrityService, PersistenceService>();
            container.RegisterType<IFileService, FileService>(new ContainerControlledLifetimeManager());
            container.RegisterType<SystemSettingsService>(new ContainerControlledLifetimeManager());
            container.RegisterType<ISystemSettingsService, SystemSettingsService>();
            container.RegisterType<ISystemSettingsEditorService, SystemSettingsService>();
            container.RegisterType<ISessionController, SessionController>(new ContainerControlledLifetimeManager());
            container.RegisterType<IUserManagerService, UserManagerService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IUserRoleService, UserRoleService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IUserLruService, UserLruService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IProcessController, ProcessController>(new ContainerControlledLifetimeManager());
            container.RegisterType<ISampleService, SampleService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IRfuConversionService, RfuConversionService>(new ContainerControlledLifetimeManager());
            logger.SetIntegrityService(container.Resolve<IFileIntegrityService>());
        }

        /// <summary>
        /// Creates the modules through the container.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <returns>The modules.</returns>
        internal static IEnumerable<IModule> Create(IUnityContainer container)
        {
            return new List<IModule>
            {
                container.Resolve<InfrastructureModule>(),
                container.Resolve<ProfileModule>(),
                container.Resolve<InstrumentModule>(),
                container.Resolve<InstrumentUIModule>(),
                container.Resolve<ProcessUIModule>(),
                container.Resolve<ConfigurationUIModule>(),
            };
        }
    }
}

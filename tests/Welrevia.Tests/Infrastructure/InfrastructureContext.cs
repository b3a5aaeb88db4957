namespace Welrevia.Tests.Infrastructure
{
    using System;
    using System.Windows.Threading;
    using CommonServiceLocator;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;
    using Unity;
    using Unity.ServiceLocation;
    using Welrevia.Utility.Logging;
    using Welrevia.Utility.Wrappers;

    /// <summary>
    /// The container of the infrastructure as the Shell sets it up: event aggregator, region manager, the
    /// dispatcher of the test thread, the logger, and the service locator the events resolve them through.
    /// </summary>
    internal sealed class InfrastructureContext : IDisposable
    {
        private readonly EnterpriseLibraryLoggerAdapter logger = new EnterpriseLibraryLoggerAdapter();

        public InfrastructureContext()
        {
            this.Container = new UnityContainer();
            this.Container.RegisterInstance<IUnityContainer>(this.Container);
            this.Container.RegisterInstance<IEventAggregator>(new EventAggregator());
            this.Container.RegisterInstance<IRegionManager>(new RegionManager());
            this.Container.RegisterInstance<IWelreviaDispatcher>(new WelreviaDispatcher(Dispatcher.CurrentDispatcher));
            this.Container.RegisterInstance<IWelreviaLoggerFacade>(this.logger);
            ServiceLocator.SetLocatorProvider(() => new UnityServiceLocator(this.Container));
        }

        public IUnityContainer Container { get; private set; }

        public IEventAggregator EventAggregator
        {
            get { return this.Container.Resolve<IEventAggregator>(); }
        }

        /// <summary>
        /// Runs the dispatcher of the test thread until the condition holds or five seconds have passed.
        /// </summary>
        public static bool PumpUntil(Func<bool> condition)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(5);
            while (!condition() && DateTime.UtcNow < end)
            {
                DispatcherFrame frame = new DispatcherFrame();
                Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(state => ((DispatcherFrame)state).Continue = false), frame);
                Dispatcher.PushFrame(frame);
            }

            return condition();
        }

        public void Dispose()
        {
            this.logger.Dispose();
        }
    }
}

using Microsoft.Practices.Composite.Events;
using Unity;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Utility.Logging;

namespace Welrevia.Infrastructure.BaseClasses
{
    /// <summary>
    /// Base class for all application services.
    /// </summary>
    public abstract class ServiceBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceBase"/> class.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        protected ServiceBase(IUnityContainer container)
        {
            this.unityContainer = container;
        }

        #endregion // Constructor

        #region Container Access

        /// <summary>
        /// Receives an instance that is registered with the dependency injection container for the specified service type.
        /// </summary>
        /// <typeparam name="T">Service type of object to return.</typeparam>
        /// <returns>A configured object that matches the registered service type T.</returns>
        protected T ResolveService<T>() where T : IService
        {
            return (T)this.unityContainer.Resolve(typeof(T));
        }

        /// <summary>
        /// Receives an instance that is registered with the dependency injection container for IEventAggregator.
        /// </summary>
        /// <returns>A configured object that matches the registered service type IEventAggregator.</returns>
        protected IEventAggregator GetEventAggregator()
        {
            return this.unityContainer.Resolve<IEventAggregator>();
        }

        /// <summary>
        /// Gets the logger registered with the dependency injection container.
        /// </summary>
        /// <returns>The logger of the application.</returns>
        public IWelreviaLoggerFacade GetLogger()
        {
            return this.log ?? (this.log = this.unityContainer.Resolve<IWelreviaLoggerFacade>());
        }

        #endregion // Container Access

        #region Private Data Members

        private readonly IUnityContainer unityContainer;

        /// <summary>
        /// Logging object associated with this class.
        /// </summary>
        private IWelreviaLoggerFacade log;

        #endregion // Private Data Members
    }
}

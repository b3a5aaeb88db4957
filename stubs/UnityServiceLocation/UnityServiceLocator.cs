// Stand-in for Unity.ServiceLocation's UnityServiceLocator, which no registry serves for Unity 5.11:
// the CommonServiceLocator adapter that resolves through a Unity container.
namespace Unity.ServiceLocation
{
    using System;
    using System.Collections.Generic;
    using CommonServiceLocator;

    /// <summary>A service locator that resolves through a Unity container.</summary>
    public class UnityServiceLocator : ServiceLocatorImplBase
    {
        private readonly IUnityContainer container;

        /// <summary>Initializes a new instance of the <see cref="UnityServiceLocator"/> class.</summary>
        public UnityServiceLocator(IUnityContainer container)
        {
            this.container = container;
        }

        /// <inheritdoc />
        protected override object DoGetInstance(Type serviceType, string key)
        {
            return this.container.Resolve(serviceType, key);
        }

        /// <inheritdoc />
        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return this.container.ResolveAll(serviceType);
        }
    }
}

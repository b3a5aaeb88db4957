namespace Welrevia.Shell
{
    using System.Collections.Generic;
    using Microsoft.Practices.Composite.Modularity;
    using Unity;
    using Welrevia.Infrastructure;
    using Welrevia.Utility.Wrappers;

    /// <summary>
    /// The modules of the parts, in the order they are initialised.
    /// </summary>
    internal static class Modules
    {
        /// <summary>
        /// Registers the service classes and creates the modules through the container.
        /// </summary>
        internal static IEnumerable<IModule> Create(IUnityContainer container)
        {
            container.RegisterType<IWelreviaDispatcherTimer, WelreviaDispatcherTimer>();

            return new List<IModule>
            {
                container.Resolve<InfrastructureModule>(),
            };
        }
    }
}

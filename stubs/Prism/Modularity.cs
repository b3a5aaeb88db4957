// Stand-in for Prism 2 (CompositeWPF) modularity, which no registry serves.
namespace Microsoft.Practices.Composite.Modularity
{
    /// <summary>A module that the application initialises at its start.</summary>
    public interface IModule
    {
        /// <summary>Registers the module's types and views.</summary>
        void Initialize();
    }
}

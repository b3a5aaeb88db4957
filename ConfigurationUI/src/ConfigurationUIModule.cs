namespace Welrevia.ConfigurationUI
{
    using System.Diagnostics.CodeAnalysis;
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Composite.Regions;
    using Unity;
    using Welrevia.ConfigurationUI.ConfigurationEnvironment;
    using Welrevia.ConfigurationUI.ConfigurationSettings;
    using Welrevia.ConfigurationUI.ProfileManagerEnvironment;
    using Welrevia.ConfigurationUI.UserManagerEnvironment;
    using Welrevia.Infrastructure.Interfaces.ConfigurationUI;

    /// <summary>
    /// "Loader" for the configuration UI module
    /// </summary>
    public class ConfigurationUIModule : IModule
    {
        private readonly IUnityContainer container;

        private readonly IRegionManager regionManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationUIModule" /> class using the specified dependency injection container and region manager.
        /// </summary>
        /// <param name="container">The dependency injection container use to resolve additional services for this application.</param>
        /// <param name="regionManager">The region manager that will be populated with the module's views as they become available.</param>
        public ConfigurationUIModule(IUnityContainer container, IRegionManager regionManager)
        {
            this.container = container;
            this.regionManager = regionManager;
        }

        /// <summary>
        /// A method use to perform any necessary initialization up on this modules  
        /// </summary>
        public void Initialize()
        {
            this.RegisterViewsAndServices();
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Registration of interfaces is required here and does not indicate excessive coupling.")]
        protected void RegisterViewsAndServices()
        {
            // Register Views
            this.container.RegisterType<IConfigurationEnvironmentViewModel, ConfigurationEnvironmentViewModel>();
            this.container.RegisterType<IConfigurationEnvironmentView, ConfigurationEnvironmentView>();

            this.container.RegisterType<IUserManagerViewModel, UserManagerViewModel>();
            this.container.RegisterType<IUserManagerView, UserManagerView>();

            this.container.RegisterType<IUserTableViewModel, UserTableViewModel>();
            this.container.RegisterType<IUserTableView, UserTableView>();

            this.container.RegisterType<IUserEditorViewModel, UserEditorViewModel>();
            this.container.RegisterType<IUserEditorView, UserEditorView>();

            this.container.RegisterType<IConfigurationSettingsEditorViewModel, ConfigurationSettingsEditorViewModel>();
            this.container.RegisterType<IConfigurationSettingsEditorView, ConfigurationSettingsEditorView>();

            this.container.RegisterType<IProfileManagerViewModel, ProfileManagerViewModel>();
            this.container.RegisterType<IProfileManagerView, ProfileManagerView>();

            this.container.RegisterType<IProfileTableViewModel, ProfileTableViewModel>();
            this.container.RegisterType<IProfileTableView, ProfileTableView>();
        }
    }
}

using Microsoft.Practices.Composite.Modularity;
using Unity;
using Unity.Lifetime;
using Welrevia.Infrastructure.Interfaces.Analysis;
using Welrevia.Infrastructure.Interfaces.Profile;
using Welrevia.Profile.Services;

namespace Welrevia.Profile
{
    /// <summary>
    /// The profile module: registers the profile services behind their interfaces.
    /// </summary>
    public class ProfileModule : IModule
    {
        private readonly IUnityContainer container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProfileModule"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public ProfileModule(IUnityContainer container)
        {
            this.container = container;
        }

        #region IModule Members

        /// <summary>
        /// Registers the profile services with the container.
        /// </summary>
        public void Initialize()
        {
            this.container.RegisterType<IMethodService, MethodService>(new ContainerControlledLifetimeManager());
            this.container.RegisterType<ISizeMarkerService, SizeMarkerService>(new ContainerControlledLifetimeManager());
            this.container.RegisterType<IAlignmentMarkerService, AlignmentMarkerService>(new ContainerControlledLifetimeManager());
            this.container.RegisterType<IReferenceMarkerTableService, ReferenceMarkerTableService>(new ContainerControlledLifetimeManager());
            this.container.RegisterType<IReportExportProfileService, ReportExportProfileService>(new ContainerControlledLifetimeManager());
            this.container.RegisterType<IProcessProfileService, ProcessProfileService>(new ContainerControlledLifetimeManager());
            this.container.RegisterType<IAnalysisProfileService, AnalysisProfileService>(new ContainerControlledLifetimeManager());
            this.container.RegisterType<IBinaryPeakDefinitionTableService, BinaryPeakDefinitionTableService>(new ContainerControlledLifetimeManager());
            this.container.RegisterType<ICalibrationDataService, CalibrationDataService>(new ContainerControlledLifetimeManager());
            this.container.RegisterType<IInterpolationProfileService, InterpolationProfileService>(new ContainerControlledLifetimeManager());
            this.container.RegisterType<ICartridgeTypeService, CartridgeTypeService>(new ContainerControlledLifetimeManager());
            this.container.RegisterType<IMarkerCompatibilityCheckService, MarkerCompatibilityCheckService>(new ContainerControlledLifetimeManager());
        }

        #endregion
    }
}

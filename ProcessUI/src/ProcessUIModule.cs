/*
 * Sets up the process UI as a Prism module by wiring its views and view models into the shared
 * Unity dependency container. The constructor first checks the license, then keeps the injected
 * container and region manager. When Prism later calls Initialize, the module maps each view and
 * view-model interface to its concrete class in the container. Registering only records the
 * mappings; it creates no view and puts nothing into a region. Other code then resolves an
 * interface, such as IProcessEnvironmentView, to get the matching class with its dependencies
 * supplied.
 */
namespace Welrevia.ProcessUI
{
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Composite.Regions;
    using Unity;
    using Welrevia.Infrastructure.Interfaces.ProcessUI;
    using Welrevia.ProcessUI.OrderDefinition;
    using Welrevia.ProcessUI.OrderPage;
    using Welrevia.ProcessUI.PlateDefinition;
    using Welrevia.ProcessUI.PreviewVisualization;
    using Welrevia.ProcessUI.ProcessEnvironment;
    using Welrevia.ProcessUI.ProcessProfileWizard;
    using Welrevia.ProcessUI.RunCheckPage;
    using Welrevia.ProcessUI.RunParametersPage;
    using Welrevia.ProcessUI.SampleInformation;
    using Welrevia.ProcessUI.SetInstrumentIdDialog;
    using Welrevia.ProcessUI.StatusInformation;
    using Welrevia.ProcessUI.StepMarker;

    /// <summary>
    /// ProcessUIModule class
    /// </summary>
    [LicenseProvider(typeof(LicenseSupport.StringLicenseProvider))]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Registration of many interfaces and classes does not indicate excessive complexity.")]
    public class ProcessUIModule : IModule
    {
        /// <summary>
        /// Configured Unity container.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// The region manager.
        /// </summary>
        private readonly IRegionManager _regionManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessUIModule"/> class.
        /// </summary>
        /// <param name="container">The dependency injection unity container.</param>
        /// <param name="regionManager">The prism region manager.</param>
        public ProcessUIModule(IUnityContainer container, IRegionManager regionManager)
        {
            // The license check comes before anything else. LicenseManager.Validate throws a
            // LicenseException when no valid license is granted, so construction fails and neither
            // field is ever set.
            LicenseManager.Validate(typeof(ProcessUIModule));
            // Both fields are readonly and assigned only here. Later calls rely on the container
            // injected at construction, so registrations land in the same container the rest of
            // the application resolves from.
            _container = container;
            _regionManager = regionManager;
        }

        #region IModule Members

        /// <summary>
        /// Notifies the module that it has be initialized.
        /// </summary>
        public void Initialize()
        {
            // Registration is deferred to Initialize rather than done in the constructor, so it
            // happens when Prism initializes the module. The protected RegisterViewsAndServices
            // holds the actual work, which lets a derived module reuse it.
            RegisterViewsAndServices();
        }

        #endregion

        /// <summary>
        /// Registers the views.
        /// Registers the services.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Registration of interfaces is required here and does not indicate excessive coupling.")]
        protected void RegisterViewsAndServices()
        {
            // Each RegisterType call returns the container, which lets the calls chain. The
            // mappings are unnamed and have no lifetime manager, so Unity treats them as
            // transient: every Resolve of, say, IStepMarkerView builds a new StepMarkerView, and
            // no instance is shared. Most lines pair a view interface with its view-model
            // interface. If the same interface is registered again later without a name, the later
            // mapping replaces these.
            _container
                .RegisterType<IProcessEnvironmentViewModel, ProcessEnvironmentViewModel>()
                .RegisterType<IProcessEnvironmentView, ProcessEnvironmentView>()
                .RegisterType<IWizardViewModel, ProcessProfileWizardViewModel>()
                .RegisterType<IProcessProfileWizardView, ProcessProfileWizardView>()
                .RegisterType<IStepMarkerViewModel, StepMarkerViewModel>()
                .RegisterType<IStepMarkerView, StepMarkerView>()
                .RegisterType<IRunCheckPageViewModel, RunCheckPageViewModel>()
                .RegisterType<IRunCheckPageView, RunCheckPageView>()
                .RegisterType<IOrderPageViewModel, OrderPageViewModel>()
                .RegisterType<IOrderPageView, OrderPageView>()
                .RegisterType<IRunParametersPageViewModel, RunParametersPageViewModel>()
                .RegisterType<IRunParametersPageView, RunParametersView>()
                .RegisterType<ISetInstrumentIdDialogViewModel, SetInstrumentIdDialogViewModel>()
                .RegisterType<ISetInstrumentIdDialogView, SetInstrumentIdDialogView>()
                .RegisterType<IPreviewVisualizationViewModel, PreviewVisualizationViewModel>()
                .RegisterType<IPreviewVisualizationView, PreviewVisualizationView>()
                .RegisterType<IPreviewViewModel, PreviewViewModel>()
                .RegisterType<IPreviewView, PreviewView>()
                .RegisterType<IStatusInformationViewModel, StatusInformationViewModel>()
                .RegisterType<IStatusInformationView, StatusInformationView>()
                .RegisterType<IPlateDefinitionViewModel, PlateDefinitionViewModel>()
                .RegisterType<IPlateDefinitionView, PlateDefinitionView>()
                .RegisterType<IMethodTableViewModel, MethodTableViewModel>()
                .RegisterType<IMethodTableView, MethodTableView>()
                .RegisterType<IRunProfileEntryEditorViewModel, RunProfileEntryEditorViewModel>()
                .RegisterType<IRunProfileEntryEditorView, RunProfileEntryEditorView>()
                .RegisterType<ISampleRowSelectorViewModel, SampleRowSelectorViewModel>()
                .RegisterType<ISampleRowSelectorView, SampleRowSelectorView>()
                .RegisterType<IOrderViewModel, OrderViewModel>()
                .RegisterType<IOrderView, OrderView>()
                .RegisterType<IDetectorTestViewModel, DetectorTestViewModel>()
                .RegisterType<IDetectorTestView, DetectorTestView>()
                .RegisterType<ISampleInformationViewModel, SampleInformationViewModel>()
                .RegisterType<ISampleInformationView, SampleInformationView>();
        }
    }
}

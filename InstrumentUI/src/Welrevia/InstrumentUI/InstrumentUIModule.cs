namespace Welrevia.InstrumentUI
{
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Composite.Regions;
    using Unity;
    using Unity.Lifetime;
    using Welrevia.Infrastructure.Interfaces.InstrumentUI;
    using Welrevia.Infrastructure.Interfaces.ProfileUI;
    using Welrevia.InstrumentUI.Calibration;
    using Welrevia.InstrumentUI.InstrumentEnvironment;
    using Welrevia.InstrumentUI.Licensing;
    using Welrevia.InstrumentUI.Logging;
    using Welrevia.InstrumentUI.Maintenance;
    using Welrevia.InstrumentUI.Maintenance.ChangeInstrumentIdPage;
    using Welrevia.InstrumentUI.Maintenance.EmptyN2BottlePage;
    using Welrevia.InstrumentUI.Maintenance.LongPurgePage;
    using Welrevia.InstrumentUI.Maintenance.MotorTeaching;
    using Welrevia.InstrumentUI.Maintenance.PurgePage;
    using Welrevia.InstrumentUI.SystemCheck;
    using Welrevia.InstrumentUI.SystemCheck.CompleteCheckPage;
    using Welrevia.InstrumentUI.SystemCheck.DetectorTestPage;
    using Welrevia.InstrumentUI.SystemCheck.FilterCheckPage;
    using Welrevia.InstrumentUI.SystemCheck.LeakageTestPage;
    using Welrevia.InstrumentUI.SystemCheck.MovementCheckPage;
    using Welrevia.InstrumentUI.Terminal;
    using Welrevia.InstrumentUI.TroubleshootingFolder;

    /// <summary>
    /// The module of the instrument screens: the instrument environment and its tabs maintenance, system check, terminal, logging, troubleshooting folder
    /// and calibration.
    /// </summary>
    [LicenseProvider(typeof(ComponentLicenseProvider))]
    public class InstrumentUIModule : IModule
    {
        private readonly IUnityContainer container;
        private readonly IRegionManager regionManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="InstrumentUIModule"/> class.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        /// <param name="regionManager">The region manager.</param>
        public InstrumentUIModule(IUnityContainer container, IRegionManager regionManager)
        {
            LicenseManager.Validate(typeof(InstrumentUIModule));

            this.container = container;
            this.regionManager = regionManager;
        }

        /// <summary>
        /// Registers the views and view models of the instrument screens.
        /// </summary>
        public void Initialize()
        {
            this.RegisterViewsAndServices();
        }

        /// <summary>
        /// Registers the views and the view models; each tab exists once.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Registration of many interfaces and classes does not indicate excessive complexity.")]
        protected void RegisterViewsAndServices()
        {
            this.container
                .RegisterType<IInstrumentEnvironmentViewModel, InstrumentEnvironmentViewModel>(new ContainerControlledLifetimeManager())
                .RegisterType<IInstrumentEnvironmentView, InstrumentEnvironmentView>()
                .RegisterType<IMaintenanceViewModel, MaintenanceViewModel>(new ContainerControlledLifetimeManager())
                .RegisterType<IMaintenanceView, MaintenanceView>()
                .RegisterType<IMaintenanceStepMarkerViewModel, MaintenanceStepMarkerViewModel>()
                .RegisterType<IMaintenanceStepMarkerView, MaintenanceStepMarkerView>()
                .RegisterType<IPurgePageViewModel, PurgePageViewModel>()
                .RegisterType<IPurgePageView, PurgePageView>()
                .RegisterType<ILongPurgePageViewModel, LongPurgePageViewModel>()
                .RegisterType<ILongPurgePageView, LongPurgePageView>()
                .RegisterType<IEmptyN2BottlePageViewModel, EmptyN2BottlePageViewModel>()
                .RegisterType<IEmptyN2BottlePageView, EmptyN2BottlePageView>()
                .RegisterType<IMotorTeachingPageViewModel, MotorTeachingPageViewModel>()
                .RegisterType<IMotorTeachingPageView, MotorTeachingPageView>()
                .RegisterType<IChangeInstrumentIdPageViewModel, ChangeInstrumentIdPageViewModel>()
                .RegisterType<IChangeInstrumentIdPageView, ChangeInstrumentIdPageView>()
                .RegisterType<ISystemCheckViewModel, SystemCheckViewModel>(new ContainerControlledLifetimeManager())
                .RegisterType<ISystemCheckView, SystemCheckView>()
                .RegisterType<ISystemCheckStepMarkerViewModel, SystemCheckStepMarkerViewModel>()
                .RegisterType<ISystemCheckStepMarkerView, SystemCheckStepMarkerView>()
                .RegisterType<ICompleteCheckPageViewModel, CompleteCheckPageViewModel>()
                .RegisterType<ICompleteCheckPageView, CompleteCheckPageView>()
                .RegisterType<IMovementCheckPageViewModel, MovementCheckPageViewModel>()
                .RegisterType<IMovementCheckPageView, MovementCheckPageView>()
                .RegisterType<IDetectorTestPageViewModel, DetectorTestPageViewModel>()
                .RegisterType<IDetectorTestPageView, DetectorTestPageView>()
                .RegisterType<ILeakageTestPageViewModel, LeakageTestPageViewModel>()
                .RegisterType<ILeakageTestPageView, LeakageTestPageView>()
                .RegisterType<IFilterCheckPageViewModel, FilterCheckPageViewModel>()
                .RegisterType<IFilterCheckPageView, FilterCheckPageView>()
                .RegisterType<ITerminalViewModel, TerminalViewModel>(new ContainerControlledLifetimeManager())
                .RegisterType<ITerminalView, TerminalView>()
                .RegisterType<IFreeTextCommandViewModel, FreeTextCommandViewModel>()
                .RegisterType<IFreeTextCommandView, FreeTextCommandView>()
                .RegisterType<ILowLevelCommandViewModel, LowLevelCommandViewModel>()
                .RegisterType<ILowLevelCommandView, LowLevelCommandView>()
                .RegisterType<IActionCommandViewModel, ActionCommandViewModel>()
                .RegisterType<IActionCommandView, ActionCommandView>()
                .RegisterType<IActionViewModel, ActionViewModel>()
                .RegisterType<IActionView, ActionView>()
                .RegisterType<ILoggingViewModel, LoggingViewModel>(new ContainerControlledLifetimeManager())
                .RegisterType<ILoggingView, LoggingView>()
                .RegisterType<ITroubleshootingFolderViewModel, TroubleshootingFolderViewModel>()
                .RegisterType<ITroubleshootingFolderView, TroubleshootingFolderView>()
                .RegisterType<ICalibrationViewModel, CalibrationViewModel>(new ContainerControlledLifetimeManager())
                .RegisterType<ICalibrationView, CalibrationView>()
                .RegisterType<IStartCalibrationDialogViewModel, StartCalibrationDialogViewModel>()
                .RegisterType<IStartCalibrationDialogView, StartCalibrationDialogView>()
                .RegisterType<IFinishCalibrationDialogViewModel, FinishCalibrationDialogViewModel>()
                .RegisterType<IFinishCalibrationDialogView, FinishCalibrationDialogView>();
        }
    }
}

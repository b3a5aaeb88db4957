/*
 * Plugs the instrument features into a Composite-application host. The container and region
 * manager arrive through the constructor, which first checks a component license. Initialize then
 * registers the instrument services in the container as shared singletons, but only when the
 * current license enables robot software.
 */
using System.ComponentModel;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Unity;
using Unity.Lifetime;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.Instrument.HardwareStatus;
using Welrevia.Instrument.Maintenance;
using Welrevia.Instrument.MaintenanceWorkflows;
using Welrevia.Instrument.RunController;
using Welrevia.Instrument.SystemCheckWorkflows;

namespace Welrevia.Instrument
{
  [LicenseProviderAttribute(typeof (iCFXCAGQcK2p8IyoU6.snd5hxL6SKiL9H8g8w))]
  public class InstrumentModule : IModule
  {
    private readonly IUnityContainer m_Container;
    private readonly IRegionManager m_RegionManager;

    /// <summary>
    /// LicenseManager.Validate throws a LicenseException when no valid license can be granted, so
    /// construction stops before either field is set and the module never reaches Initialize.
    /// </summary>
    public InstrumentModule(IUnityContainer container, IRegionManager regionManager)
    {
      LicenseManager.Validate(typeof(InstrumentModule));

      m_Container = container;
      m_RegionManager = regionManager;
    }

    #region IModule Members
    /// <summary>
    /// Nothing is added to the container until Initialize is called; constructing the module alone
    /// registers no services.
    /// </summary>
    public void Initialize()
    {
      RegisterViewsAndServices();
    }
    #endregion

    /// <summary>
    /// Registers Views and Services with the container and regions with the region manager.
    /// </summary>
    protected void RegisterViewsAndServices()
    {
      // When this flag is false, the method returns without registering anything, so none of the
      // interfaces below can be resolved through this module.
      if (Welrevia.Utility.LicenseManagement.LicenseHelper.Current.LicenseRobotSoftware)
      {

        // ContainerControlledLifetimeManager makes the container create one instance on the first
        // resolve and return that same instance to every later resolve, so all consumers share
        // each service's state.
        m_Container.RegisterType<IRunControllerAdapter, RunControllerAdapter>(new ContainerControlledLifetimeManager());
        m_Container.RegisterType<IMaintenanceService, MaintenanceService>(new ContainerControlledLifetimeManager());
        m_Container.RegisterType<ITestService, TestService>(new ContainerControlledLifetimeManager());
        m_Container.RegisterType<IHardwareStatusController, HardwareStatusController>(new ContainerControlledLifetimeManager());
        m_Container.RegisterType<ILoggingService, LoggingService>(new ContainerControlledLifetimeManager());
        m_Container.RegisterType<IFilterCheckController, FilterCheckController>(new ContainerControlledLifetimeManager());
        m_Container.RegisterType<IDetectorTestController, DetectorTestController>(new ContainerControlledLifetimeManager());
        m_Container.RegisterType<IMovementCheckController, MovementCheckController>(new ContainerControlledLifetimeManager());
        m_Container.RegisterType<ILeakageTestController, LeakageTestController>(new ContainerControlledLifetimeManager());
        m_Container.RegisterType<IPurgeController, PurgeController>(new ContainerControlledLifetimeManager());
        m_Container.RegisterType<ILongPurgeController, LongPurgeController>(new ContainerControlledLifetimeManager());
        m_Container.RegisterType<IEmptyNitrogenGasBottleController, EmptyNitrogenGasBottleController>(new ContainerControlledLifetimeManager());
      }
    }
  }
}

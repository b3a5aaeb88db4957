namespace Welrevia.Tests.InstrumentUI
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Remoting.Messaging;
    using System.Runtime.Remoting.Proxies;
    using Unity;
    using Unity.Lifetime;
    using Welrevia.Infrastructure.Interfaces;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.ProfileUI;
    using Welrevia.Infrastructure.Interfaces.InstrumentUI;
    using Welrevia.InstrumentUI.Calibration;
    using Welrevia.InstrumentUI.InstrumentEnvironment;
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
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Tests.Instrument;
    using Xunit;

    /// <summary>
    /// The instrument screens on the instrument layer (<see cref="InstrumentRig"/>: the Shell's services,
    /// InstrumentModule, the instrument stand-in), with their view models registered as InstrumentUIModule registers
    /// them, the administrator logged on and the mock device connected. The WPF views cannot load under Mono: each
    /// view interface is served by a proxy that keeps its view model.
    /// </summary>
    internal sealed class InstrumentUIRig : IDisposable
    {
        internal InstrumentUIRig()
        {
            IUnityContainer container = this.Instrument.Container;
            container
                .RegisterType<IInstrumentEnvironmentViewModel, InstrumentEnvironmentViewModel>(new ContainerControlledLifetimeManager())
                .RegisterType<IMaintenanceViewModel, MaintenanceViewModel>(new ContainerControlledLifetimeManager())
                .RegisterType<IMaintenanceStepMarkerViewModel, MaintenanceStepMarkerViewModel>()
                .RegisterType<IPurgePageViewModel, PurgePageViewModel>()
                .RegisterType<ILongPurgePageViewModel, LongPurgePageViewModel>()
                .RegisterType<IEmptyN2BottlePageViewModel, EmptyN2BottlePageViewModel>()
                .RegisterType<IMotorTeachingPageViewModel, MotorTeachingPageViewModel>()
                .RegisterType<IChangeInstrumentIdPageViewModel, ChangeInstrumentIdPageViewModel>()
                .RegisterType<ISystemCheckViewModel, SystemCheckViewModel>(new ContainerControlledLifetimeManager())
                .RegisterType<ISystemCheckStepMarkerViewModel, SystemCheckStepMarkerViewModel>()
                .RegisterType<ICompleteCheckPageViewModel, CompleteCheckPageViewModel>()
                .RegisterType<IMovementCheckPageViewModel, MovementCheckPageViewModel>()
                .RegisterType<IDetectorTestPageViewModel, DetectorTestPageViewModel>()
                .RegisterType<ILeakageTestPageViewModel, LeakageTestPageViewModel>()
                .RegisterType<IFilterCheckPageViewModel, FilterCheckPageViewModel>()
                .RegisterType<ITerminalViewModel, TerminalViewModel>(new ContainerControlledLifetimeManager())
                .RegisterType<IFreeTextCommandViewModel, FreeTextCommandViewModel>()
                .RegisterType<ILowLevelCommandViewModel, LowLevelCommandViewModel>()
                .RegisterType<IActionCommandViewModel, ActionCommandViewModel>()
                .RegisterType<IActionViewModel, ActionViewModel>()
                .RegisterType<ILoggingViewModel, LoggingViewModel>(new ContainerControlledLifetimeManager())
                .RegisterType<ICalibrationViewModel, CalibrationViewModel>(new ContainerControlledLifetimeManager());

            Type[] types;
            try
            {
                types = typeof(IMaintenanceView).Assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                // the views, which need WPF, do not load under Mono; their interfaces do
                types = ex.Types.Where(type => type != null).ToArray();
            }

            foreach (Type view in types.Where(type => type.IsInterface && typeof(IView).IsAssignableFrom(type)))
            {
                container.RegisterFactory(view, c => new ViewProxy(view).GetTransparentProxy());
            }

            TestSession.LogOnAdministrator(this.Instrument.Container);
            this.Instrument.Connect();
        }

        internal InstrumentRig Instrument { get; } = new InstrumentRig();

        internal T Resolve<T>()
        {
            return this.Instrument.Resolve<T>();
        }

        public void Dispose()
        {
            this.Instrument.Dispose();
        }

        /// <summary>
        /// A view that only keeps its view model (and is equal only to itself).
        /// </summary>
        private sealed class ViewProxy : RealProxy
        {
            private object viewModel;

            public ViewProxy(Type view)
                : base(view)
            {
            }

            public override IMessage Invoke(IMessage message)
            {
                IMethodCallMessage call = (IMethodCallMessage)message;
                if (call.MethodName == "set_ViewModel")
                {
                    this.viewModel = call.Args[0];
                }

                object result = call.MethodName == "get_ViewModel" ? this.viewModel
                    : call.MethodName == "Equals" ? call.Args[0] == this.GetTransparentProxy()
                    : call.MethodName == "GetHashCode" ? (object)this.GetHashCode() : null;
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}

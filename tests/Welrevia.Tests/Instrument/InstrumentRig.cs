namespace Welrevia.Tests.Instrument
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Threading;
    using Microsoft.Practices.Composite.Events;
    using Unity;
    using Welrevia.Infrastructure.Events;
    using Welrevia.Infrastructure.Interfaces;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.Instrument;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Shell;
    using Welrevia.Utility;
    using Xunit;

    /// <summary>
    /// The instrument layer as the Shell sets it up (<see cref="Modules.RegisterServices"/>, then InstrumentModule),
    /// with the data in a folder of its own and short durations, on the test thread's dispatcher, driving the
    /// instrument stand-in (libInstrument.so) on the COM channel of the settings.
    /// </summary>
    internal sealed class InstrumentRig : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "welrevia-instrument-" + Guid.NewGuid().ToString("N"));

        internal InstrumentRig(string comChannel = "Mock")
        {
            WelreviaApplicationSettings.DataFolderPath = this.folder;
            WelreviaApplicationSettings.LogFolderPath = Path.Combine(this.folder, "Logs");
            Modules.RegisterServices(this.Container, Dispatcher.CurrentDispatcher);
            this.Shipped = this.Resolve<ISystemSettingsService>().GetSystemConstants().DeepClone();
            this.SetConstants(constants =>
            {
                constants.PurgeDuration = 1;
                constants.LongPurgeDuration = 1;
                constants.FilterCheckPurgeDuration = 1;
                constants.EmptyingNitrogenCylinderMaxPurgeDuration = 1;
                constants.LengthOfDetectorTest = 1;
                constants.PressureTestPart1Duration = 1;
                constants.PressureTestPart2Duration = 1;
            });
            ISystemSettingsService settings = this.Resolve<ISystemSettingsService>();
            Settings global = settings.GetSettings();
            global.SettingsInstrument.ComChannel = comChannel;
            settings.SaveSettings(global, SettingsType.Global);
            this.Container.Resolve<InstrumentModule>().Initialize();
        }

        internal IUnityContainer Container { get; } = new UnityContainer();

        /// <summary>
        /// Gets the system constants as the program ships them, before the rig shortened the durations.
        /// </summary>
        internal SystemConstants Shipped { get; }

        internal IRunControllerAdapter Adapter
        {
            get { return this.Resolve<IRunControllerAdapter>(); }
        }

        internal IHardwareStatusController Hardware
        {
            get { return this.Resolve<IHardwareStatusController>(); }
        }

        internal IMaintenanceService Maintenance
        {
            get { return this.Resolve<IMaintenanceService>(); }
        }

        internal ITestService Tests
        {
            get { return this.Resolve<ITestService>(); }
        }

        /// <summary>
        /// Changes the system constants the services read.
        /// </summary>
        internal void SetConstants(Action<SystemConstants> change)
        {
            SystemConstants constants = this.Resolve<ISystemSettingsService>().GetSystemConstants();
            change(constants);
            this.Resolve<IPersistenceService>().Save(EntityType.SystemConstants, constants, constants.Name, true);
        }

        internal T Resolve<T>()
        {
            return this.Container.Resolve<T>();
        }

        /// <summary>
        /// Records the payloads of an event from now on.
        /// </summary>
        internal List<TPayload> Record<TEvent, TPayload>()
            where TEvent : WelreviaEventBase<TPayload>, new()
        {
            List<TPayload> payloads = new List<TPayload>();
            this.Resolve<IEventAggregator>().GetEvent<TEvent>().Subscribe(payloads.Add, ThreadOption.PublisherThread, true);
            return payloads;
        }

        internal void Set(MockProperty property, string value)
        {
            this.Adapter.SetMockDeviceProperty(property, value);
        }

        /// <summary>
        /// Pumps the dispatcher until the condition holds, failing after the timeout. The timer ticks at the priority
        /// of the instrument's events (Normal): Mono's Dispatcher marks a priority's pending work in one bit field
        /// that it updates under the lock of that priority's queue only, so an event posted from the instrument's
        /// thread while a tick of another priority is queued or done can lose its mark and wait for the next post
        /// of its priority; a tick of the same priority posts it every 10 ms.
        /// </summary>
        internal void WaitUntil(Func<bool> condition, int seconds = 15)
        {
            DateTime deadline = DateTime.Now.AddSeconds(seconds);
            DispatcherFrame frame = new DispatcherFrame();
            DispatcherTimer timer = new DispatcherTimer(TimeSpan.FromMilliseconds(10), DispatcherPriority.Normal, (sender, e) =>
            {
                if (condition() || DateTime.Now > deadline)
                {
                    frame.Continue = false;
                }
            }, Dispatcher.CurrentDispatcher);
            timer.Start();
            if (!condition())
            {
                Dispatcher.PushFrame(frame);
            }

            timer.Stop();
            Assert.True(condition(), "timed out waiting for the instrument");
        }

        /// <summary>
        /// Pumps the dispatcher for a while.
        /// </summary>
        internal void Pump(int milliseconds)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            this.WaitUntil(() => DateTime.Now >= until);
        }

        /// <summary>
        /// Runs the workflow until it rests in a final state or in one of the given states.
        /// </summary>
        internal TState Run<TState, TTrigger>(IWorkflowController<TState, TTrigger> controller, params TState[] until)
        {
            this.WaitUntil(() => controller.IsInFinalState || Array.IndexOf(until, controller.CurrentState) >= 0);
            return controller.CurrentState;
        }

        internal void Connect()
        {
            Assert.True(this.Hardware.ConnectToDevice());
            this.WaitUntil(this.Hardware.IsDeviceAvailable);
        }

        public void Dispose()
        {
            this.Adapter.ReleaseLibraryRun();
            if (Directory.Exists(this.folder))
            {
                Directory.Delete(this.folder, true);
            }
        }
    }
}

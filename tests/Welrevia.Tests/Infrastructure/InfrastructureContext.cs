namespace Welrevia.Tests.Infrastructure
{
    using System;
    using System.IO;
    using System.Windows.Threading;
    using Microsoft.Practices.Composite.Events;
    using Unity;
    using Welrevia.Shell;
    using Welrevia.Utility;

    /// <summary>
    /// The container as the Shell sets it up (<see cref="Modules.RegisterServices"/>), with the dispatcher of the
    /// test thread and the data in a folder of its own.
    /// </summary>
    internal sealed class InfrastructureContext : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "welrevia-data-" + Guid.NewGuid().ToString("N"));

        public InfrastructureContext()
        {
            WelreviaApplicationSettings.DataFolderPath = this.folder;
            WelreviaApplicationSettings.LogFolderPath = Path.Combine(this.folder, "Logs");
            this.Container = new UnityContainer();
            Modules.RegisterServices(this.Container, Dispatcher.CurrentDispatcher);
        }

        public IUnityContainer Container { get; private set; }

        public IEventAggregator EventAggregator
        {
            get { return this.Container.Resolve<IEventAggregator>(); }
        }

        /// <summary>
        /// Runs the dispatcher of the test thread until the condition holds or five seconds have passed.
        /// </summary>
        public static bool PumpUntil(Func<bool> condition)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(5);
            while (!condition() && DateTime.UtcNow < end)
            {
                DispatcherFrame frame = new DispatcherFrame();
                Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(state => ((DispatcherFrame)state).Continue = false), frame);
                Dispatcher.PushFrame(frame);
            }

            return condition();
        }

        public void Dispose()
        {
            if (Directory.Exists(this.folder))
            {
                Directory.Delete(this.folder, true);
            }
        }
    }
}

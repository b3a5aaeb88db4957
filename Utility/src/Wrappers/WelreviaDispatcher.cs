namespace Welrevia.Utility.Wrappers
{
    using System;
    using System.Threading;
    using System.Windows.Threading;

    /// <summary>
    /// The <see cref="IWelreviaDispatcher"/> over a WPF <see cref="Dispatcher"/>.
    /// </summary>
    public class WelreviaDispatcher : IWelreviaDispatcher
    {
        private readonly Dispatcher dispatcher;

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaDispatcher"/> class over the dispatcher of the current thread.
        /// </summary>
        public WelreviaDispatcher()
            : this(Dispatcher.CurrentDispatcher)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaDispatcher"/> class.
        /// </summary>
        /// <param name="dispatcher">The dispatcher.</param>
        public WelreviaDispatcher(Dispatcher dispatcher)
        {
            this.dispatcher = dispatcher;
        }

        /// <inheritdoc />
        public bool HasShutdownStarted
        {
            get { return this.dispatcher.HasShutdownStarted; }
        }

        /// <inheritdoc />
        public bool HasShutdownFinished
        {
            get { return this.dispatcher.HasShutdownFinished; }
        }

        /// <inheritdoc />
        public Thread Thread
        {
            get { return this.dispatcher.Thread; }
        }

        /// <inheritdoc />
        public object Invoke(DispatcherPriority priority, Delegate method)
        {
            return this.dispatcher.CheckAccess() ? method.DynamicInvoke() : this.dispatcher.Invoke(method, priority);
        }

        /// <inheritdoc />
        public object Invoke(Delegate method, params object[] args)
        {
            return this.dispatcher.CheckAccess() ? method.DynamicInvoke(args) : this.dispatcher.Invoke(method, args);
        }

        /// <inheritdoc />
        public DispatcherOperation BeginInvoke(Delegate method, params object[] args)
        {
            return this.BeginInvoke(DispatcherPriority.Normal, method, args);
        }

        /// <inheritdoc />
        public DispatcherOperation BeginInvoke(DispatcherPriority priority, Delegate method, params object[] args)
        {
            switch (args == null ? 0 : args.Length)
            {
                case 0:
                    return this.dispatcher.BeginInvoke(priority, method);
                case 1:
                    return this.dispatcher.BeginInvoke(priority, method, args[0]);
                default:
                    return this.dispatcher.BeginInvoke(method, priority, args);
            }
        }
    }
}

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
            return this.dispatcher.Invoke(method, priority);
        }

        /// <inheritdoc />
        public object Invoke(Delegate method, params object[] args)
        {
            return this.dispatcher.Invoke(method, args);
        }

        /// <inheritdoc />
        public DispatcherOperation BeginInvoke(Delegate method, params object[] args)
        {
            return this.dispatcher.BeginInvoke(method, args);
        }

        /// <inheritdoc />
        public DispatcherOperation BeginInvoke(DispatcherPriority priority, Delegate method, params object[] args)
        {
            return this.dispatcher.BeginInvoke(priority, method, args);
        }
    }
}

namespace Welrevia.Infrastructure.ResultCaching
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Microsoft.Practices.Composite.Events;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Events;
    using Welrevia.Utility;

    /// <summary>
    /// The cache, which unlimited contains the business results.
    /// This queue is unlimited in size, and shall only be managed by event date controllers.
    /// </summary>
    public class ResultCache : ViewModelBase, IResultCache
    {
        /// <summary>
        /// The event aggregator, resolved on first use.
        /// </summary>
        private IEventAggregator eventAggregator;

        /// <summary>
        /// Initializes a new instance of the ResultCache class.
        /// </summary>
        /// <param name="container">The container.</param>
        public ResultCache(IUnityContainer container)
            : base(container)
        {
            this.ResultQueue = new Queue<string>();
            this.EventAggregator.GetEvent<SessionFinishedEvent>().Subscribe(this.OnSessionFinished);
        }

        /// <summary>
        /// Gets the queue of results.
        /// </summary>
        /// <value>
        /// The queue of results.
        /// </value>
        public Queue<string> ResultQueue
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the event aggregator.
        /// </summary>
        /// <value>The event aggregator.</value>
        private IEventAggregator EventAggregator
        {
            get
            {
                if (this.eventAggregator == null)
                {
                    this.eventAggregator = this.ResolveEventAggregator();
                }

                return this.eventAggregator;
            }
        }

        /// <summary>
        /// Called when session finished.
        /// </summary>
        /// <param name="e">The e.</param>
        private void OnSessionFinished(EmptyEventArgument e)
        {
            this.ResultQueue.Clear();
        }
    }
}

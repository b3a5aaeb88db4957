using Microsoft.Practices.Composite.Presentation.Events;

namespace Welrevia.Infrastructure.Events
{
    /// <summary>
    /// Detail edit event argument
    /// </summary>
    public sealed class DetailEditEventArgument 
    {
        /// <summary>
        /// Readonly, so every subscriber sees the sender given at construction.
        /// </summary>
        private readonly DetailEditEventArgumentSender theSender;

        /// <summary>
        /// Initializes a new instance of the <see cref="DetailEditEventArgument"/> class.
        /// </summary>
        /// <param name="theSender">The sender.</param>
        public DetailEditEventArgument(DetailEditEventArgumentSender theSender)
        {
            // No null check: a null sender is stored and later returned by EventSender.
            this.theSender = theSender;
        }

        /// <summary>
        /// Gets the event sender.
        /// </summary>
        /// <value>
        /// The event sender.
        /// </value>
        public DetailEditEventArgumentSender EventSender
        {
            get { return this.theSender; }
        }
    }
}

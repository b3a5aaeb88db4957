namespace Welrevia.Infrastructure.Utils
{
    using System;
    using System.Windows.Input;
    using System.Windows.Threading;
    using Welrevia.Infrastructure.Interfaces;
    using Welrevia.Utility.Wrappers;

    /// <summary>
    /// Shows the wait cursor on the user interface thread, whichever thread asks for it.
    /// </summary>
    public class AsyncWaitCursorProvider : IAsyncWaitCursorProvider
    {
        private readonly IWelreviaDispatcher dispatcher;

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncWaitCursorProvider"/> class.
        /// </summary>
        /// <param name="dispatcher">The dispatcher of the user interface thread.</param>
        public AsyncWaitCursorProvider(IWelreviaDispatcher dispatcher)
        {
            this.dispatcher = dispatcher;
        }

        /// <summary>
        /// Shows or hides the wait cursor.
        /// </summary>
        /// <param name="setCursor">True to show the wait cursor.</param>
        public void SetWaitCursor(bool setCursor)
        {
            this.dispatcher.Invoke(DispatcherPriority.Send, new Action(() => Mouse.OverrideCursor = setCursor ? Cursors.Wait : null));
        }
    }
}
